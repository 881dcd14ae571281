/*
 * Wraps a raw alarms-and-events client in a DelegatingEasyAEClient. The raw client is created by
 * reflection from the bitness-specific raw assembly. The raw type is resolved once, during type
 * initialization, from RawTypeName. Each constructor call then instantiates that type and hands it
 * to the base. Instance parameters, isolated parameters and the isolated flag are read and written
 * through the inner client cast to IEasyAEClientSettings. Adaptable and shared parameters are
 * static fields, so every instance in the process sees the same objects.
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

using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;

namespace BriviNex.EasyOpc.Native.AlarmsAndEvents
{
#region NamespaceDoc class
    class NamespaceDoc
    {
    }
#endregion // NamespaceDoc class


    /// <summary>
    /// <see cref="EasyAEClient"/> native class.
    /// </summary>
    [SecuritySafeCritical]
    // Unfortunate but necessary.
    [SuppressMessage("BriviNex.VSI", "CX5207:DesignerImpliesDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxItem(false)]
    [Designable(false)]
    public class NativeEasyAEClient : DelegatingEasyAEClient, IEasyAEClientSettings
    {
        #region Private constant declarations

        /// <summary>
        /// GetType is called with throwOnError true, so if this name does not match a type in the
        /// raw assembly it throws instead of returning null.
        /// </summary>
        private const string RawTypeName = "BriviNex.EasyOpcRaw.AlarmsAndEvents.RawEasyAEClient";

        #endregion


        #region Private fields

        /// <summary>
        /// As a static readonly initializer, the assembly load and type lookup run once, during
        /// type initialization. A missing raw assembly or type therefore surfaces as a
        /// TypeInitializationException on first use of the class. Every later use of the class
        /// fails the same way, with no retry.
        /// </summary>
        [NotNull]
        private static readonly Type RawType = Assemblies.EasyOpcClassicRaw.GetType(RawTypeName, true);

        #endregion


        #region Static fields

        /// <summary>
        /// Static, so assigning a new object through AdaptableParameters changes it for all
        /// instances at once, not just for one client.
        /// </summary>
        [NotNull]
        private static EasyAEAdaptableParameters _adaptableParameters = new EasyAEAdaptableParameters();

        /// <summary>
        /// Also static and process-wide; the setter replaces the whole object rather than copying
        /// values into the existing one.
        /// </summary>
        [NotNull]
        private static EasyAESharedParameters _sharedParameters = new EasyAESharedParameters();
        #endregion


        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public NativeEasyAEClient()
            : base(CreateRaw())
        {
        }
        #endregion


        #region Properties

        /// <summary>
        /// Adaptable parameters for non-isolated client objects.
        /// </summary>
        /// <seealso cref="IEasyAEClientSettings.IsolatedParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Adaptable parameters for non-isolated client objects.")]
        public static EasyAEAdaptableParameters AdaptableParameters
        {
            get { ContractUtils.EnsuresNotNullResult<EasyAEAdaptableParameters>(); return _adaptableParameters; }
            set { ContractUtils.RequiresNotNull(value, "value"); _adaptableParameters = value; }
        }

        /// <summary>
        /// Parameters that are always shared by all instances of the component.
        /// </summary>
        /// <seealso cref="EasyAEClient.SharedParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Parameters that are always shared by all instances of the component.")]
        public static EasyAESharedParameters SharedParameters
        {
            get { ContractUtils.EnsuresNotNullResult<EasyAESharedParameters>(); return _sharedParameters; }
            set { ContractUtils.RequiresNotNull(value, "value"); _sharedParameters = value; }
        }


        /// <summary>
        /// Instance parameters.
        /// </summary>
        /// <seealso cref="EasyAEClient.InstanceParameters"/>
        [InvalidValue(null, typeof(ArgumentNullException))]
        public EasyAEInstanceParameters InstanceParameters
        {
            // No copy is kept in this class: the getter reads from the inner raw client and the
            // setter writes to it, so the value reflects the raw object's own state.
            get { return RawClientParameters.InstanceParameters; }
            set { RawClientParameters.InstanceParameters = value; }
        }

        /// <summary>
        /// Parameters to use for local isolated client objects.
        /// </summary>
        /// <seealso cref="IEasyAEClientSettings.IsolatedParameters"/>
        [InvalidValue(null, typeof(ArgumentNullException))]
        public EasyAEAdaptableParameters IsolatedParameters
        {
            get { return RawClientParameters.IsolatedParameters; }
            set { RawClientParameters.IsolatedParameters = value; }
        }

        /// <summary>
        /// Indicates that the object is isolated and that it should not use any IPC.
        /// </summary>
        /// <seealso cref="IEasyAEClientSettings.Isolated"/>
        public bool Isolated
        {
            get { return RawClientParameters.Isolated; }
            // The flag lives on the inner client, so each instance has its own setting, unlike the
            // static parameter objects above.
            set { RawClientParameters.Isolated = value; }
        }
        #endregion


        #region Private properties

        [NotNull]
        private IEasyAEClientSettings RawClientParameters
        {
            // The cast assumes the raw type also implements IEasyAEClientSettings. CreateRaw casts
            // only to IEasyAEClient, so a raw type without the settings interface would fail with
            // InvalidCastException at the first settings access, not at construction.
            get { ContractUtils.EnsuresNotNullResult<IEasyAEClientSettings>(); return (IEasyAEClientSettings)InnerClient; }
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
            // RawType is readonly and assigned by a type initializer that throws on failure, so
            // once the class is usable this condition holds.
            Contract.Invariant(RawType != null, null, "RawType != null");
        }

        #endregion


        #region Private methods

        [NotNull]
        private static IEasyAEClient CreateRaw()
        {
            ContractUtils.EnsuresNotNullResult<IEasyAEClient>();
            // Activator.CreateInstance runs the raw type's public parameterless constructor and
            // wraps any exception it throws in TargetInvocationException. The cast throws
            // InvalidCastException if the created object is not an IEasyAEClient.
            return (IEasyAEClient)Activator.CreateInstance(RawType);
        }
        #endregion
    }
}
