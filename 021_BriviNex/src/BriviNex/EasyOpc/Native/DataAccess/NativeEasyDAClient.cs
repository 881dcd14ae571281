/*
 * Wraps a raw data-access client, built by reflection from the bitness-specific raw assembly, in a
 * DelegatingEasyDAClient. Unlike the alarms-and-events wrapper, the raw type is looked up again on
 * every construction through the RawType property. That property goes to Assemblies, which caches
 * only the loaded assembly. Instance parameters, isolated parameters and the isolated flag are
 * forwarded to the inner client cast to IEasyDAClientSettings. Adaptable and shared parameters are
 * static fields shared by all instances.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.Engine;


namespace BriviNex.EasyOpc.Native.DataAccess
{
#region NamespaceDoc class
    internal class NamespaceDoc
    {
    }
#endregion // NamespaceDoc class


    /// <summary>
    /// <see cref="EasyDAClient"/> native class.
    /// </summary>
    [SecuritySafeCritical]
    // Unfortunate but necessary.
    [SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxItem(false)]
    [Designable(false)]
    public class NativeEasyDAClient : DelegatingEasyDAClient, IEasyDAClientSettings
    {
        #region Private constant declarations

        /// <summary>
        /// Passed to GetType with throwOnError true, so a wrong name throws at each construction
        /// rather than yielding null.
        /// </summary>
        private const string RawTypeName = "BriviNex.EasyOpcRaw.DataAccess.RawEasyDAClient";

        #endregion


        #region Private fields

        [NotNull]
        private static Type RawType
        {
            // Computed on each access rather than stored. A failed lookup throws directly to the
            // caller, not as TypeInitializationException. Assemblies assigns its cached assembly
            // only after a successful load, so a failed load leaves the cache null and the next
            // construction tries again.
            get { ContractUtils.EnsuresNotNullResult<Type>(); return Assemblies.EasyOpcClassicRaw.GetType(RawTypeName, true); }
        }
        #endregion


        #region Static fields

        /// <summary>
        /// Static, so replacing it through AdaptableParameters affects every instance in the
        /// process.
        /// </summary>
        [NotNull]
        private static EasyDAAdaptableParameters _adaptableParameters = new EasyDAAdaptableParameters();

        /// <summary>
        /// Process-wide as well; the setter swaps the whole object instead of updating the current
        /// one.
        /// </summary>
        [NotNull]
        private static EasyDASharedParameters _sharedParameters = new EasyDASharedParameters();
        #endregion


        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public NativeEasyDAClient()
            : base(CreateRaw())
        {
        }
        #endregion


        #region Properties

        /// <summary>
        /// Adaptable parameters for non-isolated client objects.
        /// </summary>
        /// <seealso cref="IEasyDAClientSettings.IsolatedParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Adaptable parameters for non-isolated client objects.")]
        public static EasyDAAdaptableParameters AdaptableParameters
        {
            get { ContractUtils.EnsuresNotNullResult<EasyDAAdaptableParameters>(); return _adaptableParameters; }
            set { ContractUtils.RequiresNotNull(value, "value"); _adaptableParameters = value; }
        }

        /// <summary>
        /// Parameters that are always shared by all instances of the component.
        /// </summary>
        /// <seealso cref="EasyDAClient.SharedParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Parameters that are always shared by all instances of the component.")]
        public static EasyDASharedParameters SharedParameters
        {
            get { ContractUtils.EnsuresNotNullResult<EasyDASharedParameters>(); return _sharedParameters; }
            set { ContractUtils.RequiresNotNull(value, "value"); _sharedParameters = value; }
        }


        /// <summary>
        /// Instance parameters.
        /// </summary>
        /// <seealso cref="EasyDAClient.InstanceParameters"/>
        [InvalidValue(null, typeof(ArgumentNullException))]
        public EasyDAInstanceParameters InstanceParameters
        {
            // Reads and writes go straight to the inner raw client; no copy is held here.
            get { return RawClientParameters.InstanceParameters; }
            set { RawClientParameters.InstanceParameters = value; }
        }

        /// <summary>
        /// Parameters to use for local isolated client objects.
        /// </summary>
        /// <seealso cref="IEasyDAClientSettings.IsolatedParameters"/>
        [InvalidValue(null, typeof(ArgumentNullException))]
        public EasyDAAdaptableParameters IsolatedParameters
        {
            get { return RawClientParameters.IsolatedParameters; }
            set { RawClientParameters.IsolatedParameters = value; }
        }

        /// <summary>
        /// Indicates that the object is isolated and that it should not use any IPC.
        /// </summary>
        /// <seealso cref="IEasyDAClientSettings.Isolated"/>
        public bool Isolated
        {
            get { return RawClientParameters.Isolated; }
            // Stored on the inner client, so each instance keeps its own isolation flag.
            set { RawClientParameters.Isolated = value; }
        }
        #endregion


        #region Private properties

        [NotNull]
        private IEasyDAClientSettings RawClientParameters
        {
            // Relies on the raw type implementing IEasyDAClientSettings besides IEasyDAClient.
            // Without it, the first settings access throws InvalidCastException, even though
            // construction succeeded.
            get { ContractUtils.EnsuresNotNullResult<IEasyDAClientSettings>(); return (IEasyDAClientSettings)InnerClient; }
        }
        #endregion


        #region Object invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
        }
        #endregion


        #region Class invariant

        [ContractInvariantMethod, UsedImplicitly]
        private static void ClassInvariant()
        {
            // Evaluating this condition reads the RawType property, so it performs the assembly
            // and type lookup each time it runs.
            Contract.Invariant(RawType != null, null, "RawType != null");
        }

        #endregion


        #region Private methods

        [NotNull]
        private static IEasyDAClient CreateRaw()
        {
            ContractUtils.EnsuresNotNullResult<IEasyDAClient>();
            // Each call reads RawType, which repeats the GetType lookup. Activator.CreateInstance
            // then runs the public parameterless constructor and wraps its exceptions in
            // TargetInvocationException. The cast throws InvalidCastException for an object that
            // is not an IEasyDAClient.
            return (IEasyDAClient)Activator.CreateInstance(RawType);
        }
        #endregion
    }
}
