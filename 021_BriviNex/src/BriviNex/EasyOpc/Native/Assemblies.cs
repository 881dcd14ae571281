using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Runtime;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;


namespace BriviNex.EasyOpc.Native
{
    /// <summary>
    /// Provides loading of various assemblies.
    /// </summary>
    static class Assemblies
    {
        #region Static fields

        /// <summary>
        /// Synchronization object, just for access to cached raw classes.
        /// </summary>
        [NotNull]
        private static readonly object Serialize = new object();

        /// <summary>
        /// Cached raw assembly; null until it is first loaded, with access guarded by Serialize.
        /// </summary>
        [CanBeNull]
        private static Assembly _easyOpcClassicRaw;
        #endregion


        #region Static constructor

        /// <summary>
        /// A static constructor is needed so the runtime binding is tried before any assembly is
        /// loaded.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static Assemblies()
        {
            // Must run before the first load of a raw assembly, since the binding policy affects
            // how the mixed-mode assemblies load.
            RuntimeEnvironmentUtilities.TryAssureBindAsLegacyV2Runtime();
        }
        #endregion // // Static constructor


        #region Properties

        /// <summary>
        /// <see cref="Assembly"/> class for the <b>BriviNex.EasyOpcClassicRaw</b> assembly.
        /// </summary>
        [NotNull]
        public static Assembly EasyOpcClassicRaw
        {
            // SecurityCritical because loading assemblies is restricted under the security
            // transparency model.
            [SecurityCritical]
            get
            {
                ContractUtils.EnsuresNotNullResult<Assembly>();
                lock (Serialize)
                {
                    if (_easyOpcClassicRaw == null)
                        _easyOpcClassicRaw = Environment.Is64BitProcess ? EasyOpcClassicRaw_amd64 : EasyOpcClassicRaw_x86;
                    return _easyOpcClassicRaw;
                }
            }
        }

        /// <summary>
        /// <see cref="Assembly"/> class for the <b>EasyOpcClassicRaw_amd64</b> assembly.
        /// </summary>
        /// <remarks>
        /// Used internally, but its access cannot be restricted.
        /// </remarks>
        [NotNull]
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static Assembly EasyOpcClassicRaw_amd64
        {
            // Public so it can be reached by name through reflection, even though it is meant for
            // internal use.
            [SecurityCritical]
            get { ContractUtils.EnsuresNotNullResult<Assembly>(); return Load(AssemblyNames.EasyOpcClassicRaw_amd64); }
        }

        /// <summary>
        /// <see cref="Assembly"/> class for the <b>EasyOpcClassicRaw_x86</b> assembly.
        /// </summary>
        /// <remarks>
        /// Used internally, but its access cannot be restricted.
        /// </remarks>
        [NotNull]
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static Assembly EasyOpcClassicRaw_x86
        {
            // x86 counterpart of the amd64 property; which one applies depends on the process
            // bitness.
            [SecurityCritical]
            get { ContractUtils.EnsuresNotNullResult<Assembly>(); return Load(AssemblyNames.EasyOpcClassicRaw_x86); }
        }
        #endregion


        #region Private methods

        /// <summary>
        /// Loads the assembly of the given full name by its simple name, from the program folder.
        /// </summary>
        [NotNull]
        private static Assembly Load([NotNull] string assemblyName)
        {
            return Assembly.Load(new AssemblyName(assemblyName).Name);
        }
        #endregion


        #region Class invariant

        /// <summary>
        /// Serialize is readonly and set inline, so this invariant always holds.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant()
        {
            Contract.Invariant(Serialize != null, null, "Serialize != null");
        }
        #endregion
#region Assemblies class
    }
#endregion
}
