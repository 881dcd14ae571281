using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using JetBrains.Annotations;
using BriviNex.EasyOpc.AlarmsAndEvents.Engine;
using BriviNex.EasyOpc.Engine;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Client configuration component, for use in Visual Studio (component designer).
    /// </summary>
    [Serializable]
    [ToolboxBitmap(typeof (EasyAEClientConfiguration))]
    [Description("Allows static configuration of the EasyAEClient object.")]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.ExtensionsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EasyAEClientConfiguration : Component
    {
        // ------------------------------------------------------------------------
        // Public

        /// <summary>
        /// Initializes a new instance of the EasyAEClientConfiguration class.
        /// </summary>
        public EasyAEClientConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the EasyAEClientConfiguration class with the specified container.
        /// </summary>
        /// <param name="container">The System.ComponentModel.IContainer to which this component should be added.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public EasyAEClientConfiguration([NotNull] IContainer container)
        {
            // The null check comes before container.Add, so a null container fails with
            // ArgumentNullException rather than a NullReferenceException.
            if (container == null) throw new ArgumentNullException("container", "value != null");
            Contract.EndContractBlock();

            // Adding the component to the container ties its disposal to the container's lifetime.
            // This happens before the component's own container is created in InitializeComponent.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Contains default adaptable parameters for non-isolated clients.
        /// </summary>
        [Category("Parameters")]
        [Description("Contains default adaptable parameters for non-isolated clients.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EasyAEAdaptableParameters AdaptableParameters
        {
            // Every property on this component forwards to a static member of EasyAEClient, so all
            // instances of this component read and write the same process-wide settings. Setting a
            // value on one instance changes it for every client that uses these defaults. That is
            // also why the instance-member warning (CA1822) is suppressed: the members stay
            // instance properties so the designer can show and serialize them.
            get { return EasyAEClient.AdaptableParameters; }
            set
            {
                // A null value is rejected before it can reach the static setting, so the getter's
                // NotNull promise holds. The ArgumentNullException is thrown ahead of
                // Contract.EndContractBlock, so Code Contracts treats this check as the setter's
                // precondition.
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.AdaptableParameters = value;
            }
        }

        /// <summary>
        /// For isolated clients, contains default adaptable parameters.
        /// </summary>
        [Category("Parameters")]
        [Description("For isolated clients, contains default adaptable parameters.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EasyAEAdaptableParameters DefaultIsolatedAdaptableParameters
        {
            get { return EasyAEClient.DefaultIsolatedAdaptableParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.DefaultIsolatedAdaptableParameters = value;
            }
        }

        /// <summary>
        ///  A default, shared instance of the client object.
        /// </summary>
        [Category("Utility")]
        [Description("A default, shared instance of the client object.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EasyAEClient SharedInstance
        {
            get { return EasyAEClient.SharedInstance; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                // The shared instance cannot be replaced. Assigning the current instance back is
                // accepted and does nothing, so designer code that writes the property back does
                // not fail. Any other instance throws.
                if (value != EasyAEClient.SharedInstance) throw new ArgumentException("Changing the value of EasyAEClient shared instance is not supported.", "value == EasyAEClient.SharedInstance");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the shared (global) level.
        /// </summary>
        [Category("Parameters")]
        [Description("Contains parameters that influence the behavior of the component on the shared (global) level.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EasyAESharedParameters SharedParameters
        {
            get { return EasyAEClient.SharedParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.SharedParameters = value;
            }
        }


        // --- Designer serialization support ---------------------------------------

        /// <summary>
        /// Sets properties to their default values.
        /// </summary>
        protected void ResetAdaptableParameters()
        {
            // The shared parameter object is reset in place rather than replaced. Any code already
            // holding a reference to it sees the default values afterwards.
            AdaptableParameters.Reset();
        }

        /// <summary>
        /// Determines whether the value of the property should be serialized.
        /// </summary>
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeAdaptableParameters()
        {
            // The property is written into designer code only when it differs from
            // EasyAEAdaptableParameters.Default. That keeps generated code free of settings that
            // already match the defaults.
            return AdaptableParameters != EasyAEAdaptableParameters.Default;
        }

        /// <summary>
        /// Sets properties to their default values.
        /// </summary>
        protected void ResetDefaultIsolatedAdaptableParameters()
        {
            DefaultIsolatedAdaptableParameters.Reset();
        }

        /// <summary>
        /// Determines whether the value of the property should be serialized.
        /// </summary>
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeDefaultIsolatedAdaptableParameters()
        {
            // Isolated and non-isolated adaptable parameters are compared against the same default
            // object.
            return DefaultIsolatedAdaptableParameters != EasyAEAdaptableParameters.Default;
        }

        /// <summary>
        /// Sets properties to their default values.
        /// </summary>
        protected void ResetSharedInstance()
        {
            // Because the setter refuses a different instance, a reset has to act on the existing
            // shared object in place.
            SharedInstance.Reset();
        }

        /// <summary>
        /// Determines whether the value of the property should be serialized.
        /// </summary>
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeSharedInstance()
        {
            using (EasyAEClient defaultSharedInstanceClone = new EasyAEClient())
                return SharedInstance != defaultSharedInstanceClone;
        }

        /// <summary>
        /// Sets properties to their default values.
        /// </summary>
        protected void ResetSharedParameters()
        {
            SharedParameters.Reset();
        }

        /// <summary>
        /// Determines whether the value of the property should be serialized.
        /// </summary>
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeSharedParameters()
        {
            // As with the other parameter groups, only a departure from
            // EasyAESharedParameters.Default is serialized.
            return SharedParameters != EasyAESharedParameters.Default;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Component and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose, not from a finalizer.
            // Disposing this component releases only its own container; the static client settings
            // it edits are left untouched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class removes the component from its site's container, so this call must
            // run even when components is null.
            base.Dispose(disposing);
        }
        // ------------------------------------------------------------------------


        // ------------------------------------------------------------------------
        // Obsolete members, kept for compatibility; they are not visible in Visual Studio.

        /// <summary>
        /// Contains parameters that influence any and all operations performed on any server.
        /// </summary>
        [Obsolete("The ClientParameters property is obsolete. Use SharedParameters.Client instead.")]
        [Description("Contains parameters that influence operations that target a specific OPC server a whole.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EasyAEClientParameters ClientParameters
        {
            // The obsolete members are hidden from the property grid and from IntelliSense, and
            // their serialization visibility is Hidden. The designer therefore never emits them,
            // but existing code that sets them still compiles and still changes the static client
            // settings.
            get { return EasyAEClient.ClientParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.ClientParameters = value;
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the engine and the engine cache instances.
        /// </summary>
        [Obsolete("The EngineParameters property is obsolete. Use SharedParameters.Engine instead.")]
        [Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EasyAEEngineParameters EngineParameters
        {
            get { return EasyAEClient.EngineParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.EngineParameters = value;
            }
        }

        /// <summary>
        /// Contains parameters related to operations that target a specific computer but not a specific OPC server.
        /// </summary>
        [Obsolete("The MachineParameters property is obsolete. Use SharedParameters.Machine instead.")]
        [Description("Contains parameters related to operations that target a specific computer but not a specific OPC server, such as browsing for OPC servers using various methods.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EasyMachineParameters MachineParameters
        {
            get { return EasyAEClient.MachineParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.MachineParameters = value;
            }
        }

        /// <summary>
        /// Contains parameters that influence how EasyOPC works with OPC event subscriptions.
        /// </summary>
        [Obsolete("The LinkParameters property is obsolete. Use SharedParameters.Link instead.")]
        [Description("Contains parameters that influence how EasyOPC works with OPC event subscriptions.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public EasyAELinkParameters LinkParameters
        {
            get { return EasyAEClient.LinkParameters; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "value != null");
                Contract.EndContractBlock();

                EasyAEClient.LinkParameters = value;
            }
        }


        // --- Designer serialization support ---------------------------------------

        /// <summary>
        ///  Sets properties to their default values.
        /// </summary>
        protected void ResetClientParameters()
        {
            // Unlike the current members, the obsolete ones are reset by assigning a new default
            // object rather than calling Reset on the existing one. References to the old object
            // keep its old values.
            ClientParameters = new EasyAEClientParameters();
        }

        /// <summary>
        ///  Determines whether the value of the property should be serialized.
        /// </summary> 
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeClientParameters()
        {
            // A newly constructed EasyAEClientParameters serves as the default for this
            // comparison. The same pattern is repeated for the other obsolete groups.
            return ClientParameters != new EasyAEClientParameters();
        }

        /// <summary>
        ///  Sets properties to their default values.
        /// </summary>
        protected void ResetEngineParameters()
        {
            EngineParameters = new EasyAEEngineParameters();
        }

        /// <summary>
        ///  Determines whether the value of the property should be serialized.
        /// </summary> 
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeEngineParameters()
        {
            return EngineParameters != new EasyAEEngineParameters();
        }

        /// <summary>
        ///  Sets properties to their default values.
        /// </summary>
        protected void ResetMachineParameters()
        {
            MachineParameters = new EasyMachineParameters();
        }

        /// <summary>
        ///  Determines whether the value of the property should be serialized.
        /// </summary> 
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeMachineParameters()
        {
            return MachineParameters != new EasyMachineParameters();
        }

        /// <summary>
        ///  Sets properties to their default values.
        /// </summary>
        protected void ResetLinkParameters()
        {
            LinkParameters = new EasyAELinkParameters();
        }

        /// <summary>
        ///  Determines whether the value of the property should be serialized.
        /// </summary> 
        /// <returns>A value indicating whether the property should be serialized.</returns>
        protected bool ShouldSerializeLinkParameters()
        {
            return LinkParameters != new EasyAELinkParameters();
        }
        // ------------------------------------------------------------------------


        // ------------------------------------------------------------------------
        // Private

        [NotNull]
        private IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Both constructors call this, so components is set before any other member can run.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        // ------------------------------------------------------------------------
    }
}
