using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using JetBrains.Annotations;
using System;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// A component that allows static configuration of the EasyUAClient object.
	/// </summary>
	[Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ToolboxItem("BriviNex.EasyOpc.UA.Design.ExtensionsToolboxItem, BriviNex.EasyOpcUADesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxBitmap(typeof(EasyUAClientConfiguration))]
    [Description("Allows static configuration of the EasyUAClient object.")]
    public class EasyUAClientConfiguration : Component
	{
		#region Construction & Destruction
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="container"></param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyUAClientConfiguration([NotNull] IContainer container)
		{
			// A null container is rejected before Add, which would otherwise be called on null.
			ContractUtils.RequiresNotNull(container, "container");
			
			///
            /// Required for Windows.Forms Class Composition Designer support
            ///
			container.Add(this);
			// Construct runs after container.Add, so the component is already sited when
			// InitializeComponent and the LogEntry wiring run. Both constructors reach Construct,
			// which the invariant on components relies on.
			Construct();
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		public EasyUAClientConfiguration()
		{
			///
            /// Required for Windows.Forms Class Composition Designer support
            ///
			Construct();
		}

        #endregion

        #region Public Properties
        /// <summary>
        /// For non-isolated clients, contains default adaptable parameters that influence the behavior of the component.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Parameters")]
        [Description("Contains default adaptable parameters for non-isolated clients.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public EasyUAAdaptableParameters AdaptableParameters
        {
            get
            {
                // Callers and the Reset methods dereference this result without a null check.
                Contract.Ensures(Contract.Result<EasyUAAdaptableParameters>() != null);
                return default(EasyUAAdaptableParameters);
            }
            set
            {
                // Null is rejected. The Reset methods below change parameter objects in place
                // rather than assigning new ones, so this setter is never used to clear a value.
                ContractUtils.RequiresNotNull(value, "value");
            
            }
        }

        /// <summary>
        /// For isolated clients, contains default adaptable parameters that influence the behavior of the component.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Parameters")]
        [Description("For isolated clients, contains default adaptable parameters.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public EasyUAAdaptableParameters DefaultIsolatedAdaptableParameters
        {
            get
            {
                // Callers and the Reset methods dereference this result without a null check.
                Contract.Ensures(Contract.Result<EasyUAAdaptableParameters>() != null);
                return default(EasyUAAdaptableParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// A default, shared instance of the client object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Utility")]
        [Description("A default, shared instance of the client object.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public EasyUAClient SharedInstance
        {
            get
            {
                // Callers and the Reset methods dereference this result without a null check.
                Contract.Ensures(Contract.Result<EasyUAClient>() != null);
                return default(EasyUAClient);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                // The only value accepted is the existing EasyUAClient.SharedInstance. Assigning
                // it back, as designer-generated code may do, passes, and any other instance
                // throws ArgumentException.
                Contract.Requires<ArgumentException>(value == EasyUAClient.SharedInstance, "Changing the value of EasyUAClient shared instance is not supported.");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the shared (global) level.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Parameters")]
        [Description("Contains parameters that influence the behavior of the component on the shared (global) level.")]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public EasyUASharedParameters SharedParameters
        {
            get
            {
                // Callers and the Reset methods dereference this result without a null check.
                Contract.Ensures(Contract.Result<EasyUASharedParameters>() != null);
                return default(EasyUASharedParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// For isolated clients, contains default parameters that influence the behavior of
        /// the component on the monitored item level.
        /// </summary>
        [Obsolete("The DefaultIsolatedMonitoredItemParameters property is obsolete. Use DefaultIsolatedAdaptableParameters.MonitoredItem instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Isolated Defaults")]
        [Description("For isolated clients, contains default parameters that influence the behavior of the component on the monitored item level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UAClientMonitoredItemParameters DefaultIsolatedMonitoredItemParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<UAClientMonitoredItemParameters>() != null);
                return default(UAClientMonitoredItemParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }
        
        /// <summary>
        /// For isolated clients, contains default parameters that influence the behavior of
        /// the component on the session level.
        /// </summary>
        [Obsolete("The DefaultIsolatedSessionParameters property is obsolete. Use DefaultIsolatedAdaptableParameters.Session instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Isolated Defaults")]
        [Description("For isolated clients, contains default parameters that influence the behavior of the component on the session level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UASmartSessionParameters DefaultIsolatedSessionParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<UASmartSessionParameters>() != null);
                return default(UASmartSessionParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// For isolated clients, contains default parameters that influence the behavior of
        /// the component on the subscription level.
        /// </summary>
        [Obsolete("The DefaultIsolatedSubscriptionParameters property is obsolete. Use DefaultIsolatedAdaptableParameters.Subscription instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Isolated Defaults")]
        [Description("For isolated clients, contains default parameters that influence the behavior of the component on the subscription level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UAClientSubscriptionParameters DefaultIsolatedSubscriptionParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<UAClientSubscriptionParameters>() != null);
                return default(UAClientSubscriptionParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the discovery level.
        /// </summary>
        [Obsolete("The DiscoveryParameters property is obsolete. Use AdaptableParameters.Discovery instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains parameters that influence the behavior of the component on the discovery level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UADiscoveryParameters DiscoveryParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the ShouldSerialize method.
                Contract.Ensures(Contract.Result<UADiscoveryParameters>() != null);
                return default(UADiscoveryParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the engine (global) level.
        /// </summary>
        [Obsolete("The EngineParameters property is obsolete. Use SharedParameters.Engine instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public EasyUAEngineParameters EngineParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<EasyUAEngineParameters>() != null);
                return default(EasyUAEngineParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the host level.
        /// </summary>
        [Obsolete("The HostParameters property is obsolete. Use AdaptableParameters.Host instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains parameters that influence the behavior of the component on the host level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UAHostParameters HostParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<UAHostParameters>() != null);
                return default(UAHostParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the monitored item level.
        /// </summary>
        [Obsolete("The MonitoredItemParameters property is obsolete. Use AdaptableParameters.MonitoredItem instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UAClientMonitoredItemParameters MonitoredItemParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<UAClientMonitoredItemParameters>() != null);
                return default(UAClientMonitoredItemParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the session level.
        /// </summary>
        [Obsolete("The SessionParameters property is obsolete. Use AdaptableParameters.Session instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains parameters that influence the behavior of the component on the session level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UASmartSessionParameters SessionParameters
        {
            get
            {
                Contract.Ensures(Contract.Result<UAClientSessionParameters>() != null);
                return default(UASmartSessionParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the subscription level.
        /// </summary>
        [Obsolete("The SubscriptionParameters property is obsolete. Use AdaptableParameters.Subscription instead.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains parameters that influence the behavior of the component on the subscription level.")]
        [Browsable(false)]
        [NotNull]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UAClientSubscriptionParameters SubscriptionParameters
        {
            get
            {
                // This property is hidden from the designer and browsers, but its getter must
                // still return non-null for the Reset and ShouldSerialize methods.
                Contract.Ensures(Contract.Result<UAClientSubscriptionParameters>() != null);
                return default(UAClientSubscriptionParameters);
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }
        #endregion
        
        #region Protected Methods
        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetAdaptableParameters()
        {
            // The designer finds Reset<Property> and ShouldSerialize<Property> by name, so
            // renaming a property means renaming its pair too. The reset happens in place on the
            // returned object.
            AdaptableParameters.Reset();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeAdaptableParameters()
        {
            // The property is written to designer code only when it differs from
            // EasyUAAdaptableParameters.Default.
            return AdaptableParameters != EasyUAAdaptableParameters.Default;
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetDefaultIsolatedAdaptableParameters()
        {
            // The reset happens in place, so every holder of the same object sees the change.
            DefaultIsolatedAdaptableParameters.Reset();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeDefaultIsolatedAdaptableParameters()
        {
            // Isolated defaults are compared against the same Default as the non-isolated
            // parameters.
            return DefaultIsolatedAdaptableParameters != EasyUAAdaptableParameters.Default;
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetSharedInstance()
        {
            // The shared client is reset in place, because the setter refuses any other instance.
            SharedInstance.Reset();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeSharedInstance()
        {
            // A fresh client serves only as the comparison baseline. The using block disposes it
            // before the result is returned, on every call.
            using (var defaultClient = new EasyUAClient())
            {
                return SharedInstance != defaultClient;
            }
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetSharedParameters()
        {
            // The reset happens in place on the shared-level parameters.
            SharedParameters.Reset();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeSharedParameters()
        {
            // The property is serialized only when it differs from EasyUASharedParameters.Default.
            return SharedParameters != EasyUASharedParameters.Default;
        }
        
        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetDefaultIsolatedMonitoredItemParameters()
        {
            DefaultIsolatedMonitoredItemParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetDefaultIsolatedSessionParameters()
        {
            DefaultIsolatedSessionParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetDefaultIsolatedSubscriptionParameters()
        {
            DefaultIsolatedSubscriptionParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetEngineParameters()
        {
            EngineParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetHostParameters()
        {
            HostParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetMonitoredItemParameters()
        {
            MonitoredItemParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetSessionParameters()
        {
            SessionParameters.Reset();
        }

        /// <summary>
        /// Property reset method.
        /// </summary>
        protected void ResetSubscriptionParameters()
        {
            SubscriptionParameters.Reset();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeDefaultIsolatedMonitoredItemParameters()
        {
            // The older properties compare against a freshly constructed object rather than a
            // Default instance, so each call allocates one.
            return DefaultIsolatedMonitoredItemParameters != new UAClientMonitoredItemParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeDefaultIsolatedSessionParameters()
        {
            return DefaultIsolatedSessionParameters != new UASmartSessionParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeDefaultIsolatedSubscriptionParameters()
        {
            return DefaultIsolatedSubscriptionParameters != new UAClientSubscriptionParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeDiscoveryParameters()
        {
            // DiscoveryParameters has no matching Reset method, so the designer can serialize it
            // but not reset it.
            return DiscoveryParameters != new UADiscoveryParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeEngineParameters()
        {
            return EngineParameters != new EasyUAEngineParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeHostParameters()
        {
            return HostParameters != new UAHostParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeMonitoredItemParameters()
        {
            return MonitoredItemParameters != new UAClientMonitoredItemParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeSessionParameters()
        {
            // This property compares against a freshly constructed object.
            return SessionParameters != new UAClientSessionParameters();
        }

        /// <summary>
        /// Property serialization method.
        /// </summary>
        protected bool ShouldSerializeSubscriptionParameters()
        {
            return SubscriptionParameters != new UAClientSubscriptionParameters();
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Occurs when an entry is logged.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The event handler receives an argument of the <see cref="LogEntryEventArgs"/> type,
        /// which contains data related to this event. This same type is also used by other events.
        /// </para>
        /// </remarks>
        [field: NonSerialized]
        public event System.EventHandler<LogEntryEventArgs> LogEntry;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method
        /// with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region Private Constructor
        /// <summary>
        /// Both constructors call this, so components is always assigned before the invariant is
        /// checked.
        /// </summary>
        private void Construct()
        {
            InitializeComponent();
            // The subscription is made on the static EasyUAClient.LogEntry event, so it outlives
            // this instance. Nothing shown removes it in Dispose.
            EasyUAClient.LogEntry += (sender, e) =>
            {
                var handler = LogEntry;
                if (handler != null)
                    handler(sender, e);
            };
        }
        #endregion
        #region Invariants
        /// <summary>
        /// The rewriter checks this invariant after each public member call.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(components != null);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">A value indicating whether a call is being made from a Dispose method.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from a finalizer, and other managed objects
            // such as components may already be finalized, so they are left alone.
            if (disposing)
            {
                //
                // Dispose managed resources
                //
                if (components != null) 
                {
                    // Disposing the container also disposes every component added to it.
                    components.Dispose();
                }
            }
            //
            // Allow the base class to free any other resources
            //
            base.Dispose(disposing);
        }
        #endregion

        #region Private fields

        /// <summary>
        /// Required field for the Designer support.
        /// </summary>
        [NotNull] private System.ComponentModel.IContainer components;

        #endregion // Private fields

    }
}
