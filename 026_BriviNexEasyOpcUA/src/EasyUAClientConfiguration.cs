using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;

using JetBrains.Annotations;

using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// The EasyUAClientConfiguration class allows static configuration of global parameters affecting the functionality of the EasyUAClient class.
	/// </summary>
	[Description("Allows static configuration of the EasyUAClient object.")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ToolboxBitmap(typeof(EasyUAClientConfiguration))]
	[ToolboxItem("BriviNex.EasyOpc.UA.Design.ExtensionsToolboxItem, BriviNex.EasyOpcUADesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Serializable]
	public class EasyUAClientConfiguration : Component
	{
		/// <summary>
		/// Constructor. Creates an instance of this class with default settings.
		/// </summary>
		public EasyUAClientConfiguration() : base()
		{
			// Shared setup for both constructors; the designer container is not needed for it.
			Construct();
		}

		/// <summary>
		/// Constructor. Creates an instance of this class and adds it to the specified container.
		/// </summary>
		/// <param name="container">IContainer interface to the container that will host this object.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public EasyUAClientConfiguration([NotNull] IContainer container) : base()
		{
			#region Contract
			// Checked before Add so a null container fails with ArgumentNullException rather than
			// a null dereference.
			Contract.Requires<ArgumentNullException>(container != null);
			#endregion

			// Added to the container before Construct, so disposing the container later also
			// unsubscribes this component from the static event.
			container.Add(this);
			Construct();
		}

		/// <summary>
		/// Subscribes to a static event, so every instance stays reachable from EasyUAClient until
		/// Dispose removes the handler.
		/// </summary>
		void Construct()
		{
			InitializeComponent();
			// Each instance subscribes separately; two configuration components both forward every
			// entry.
			EasyUAClient.LogEntry += OnLogEntry;
		}

		/// <summary>
		/// Forwards the original sender unchanged, so subscribers see the client that logged, not
		/// this component.
		/// </summary>
		void OnLogEntry(object sender, LogEntryEventArgs e)
		{
			// Copied to a local so an unsubscribe on another thread between the null check and the
			// call cannot cause a NullReferenceException.
			EventHandler<LogEntryEventArgs> logEntry = LogEntry;
			if (logEntry != null)
				logEntry(sender, e);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		[NotNull]
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			// Unsubscribing only when disposing explicitly; a finalizer-only path leaves the
			// static handler in place, though it also keeps this object alive.
			if (disposing)
			{
				// Without this the static event keeps the component and its subscribers alive for
				// the process lifetime.
				EasyUAClient.LogEntry -= OnLogEntry;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Contains default adaptable parameters for non-isolated clients.
		/// </summary>
		[Category("Parameters")]
		[Description("Contains default adaptable parameters for non-isolated clients.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyUAAdaptableParameters AdaptableParameters
		{
			#region Get
			// Reads and writes go to static state, so all instances of this component share one
			// value; the last one set wins.
			get { return EasyUAClient.AdaptableParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				// Null is rejected here because the getter is declared NotNull and
				// Reset/ShouldSerialize dereference it.
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				// Replaces the process-wide object; clients already created may keep the earlier
				// one.
				EasyUAClient.AdaptableParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// For isolated clients, contains default adaptable parameters.
		/// </summary>
		[Category("Parameters")]
		[Description("For isolated clients, contains default adaptable parameters.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[NotNull]
		public EasyUAAdaptableParameters DefaultIsolatedAdaptableParameters
		{
			#region Get
			// Defaults applied to isolated clients, kept apart from the shared AdaptableParameters
			// above.
			get { return EasyUAClient.DefaultIsolatedAdaptableParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.DefaultIsolatedAdaptableParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the discovery level.
		/// </summary>
		[Description("Contains parameters that influence the behavior of the component on the discovery level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The DiscoveryParameters property is obsolete. Use AdaptableParameters.Discovery instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UADiscoveryParameters DiscoveryParameters
		{
			#region Get
			// Hidden from the designer, so old forms compile but new designer code never writes
			// this level-based setting.
			get { return EasyUAClient.DiscoveryParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.DiscoveryParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the engine (global) level.
		/// </summary>
		[Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The EngineParameters property is obsolete. Use SharedParameters.Engine instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyUAEngineParameters EngineParameters
		{
			#region Get
			get { return EasyUAClient.EngineParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.EngineParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the host level.
		/// </summary>
		[Description("Contains parameters that influence the behavior of the component on the host level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The HostParameters property is obsolete. Use AdaptableParameters.Host instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UAHostParameters HostParameters
		{
			#region Get
			get { return EasyUAClient.HostParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.HostParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the monitored item level.
		/// </summary>
		[Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The MonitoredItemParameters property is obsolete. Use AdaptableParameters.MonitoredItem instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UAClientMonitoredItemParameters MonitoredItemParameters
		{
			#region Get
			get { return EasyUAClient.MonitoredItemParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.MonitoredItemParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the session level.
		/// </summary>
		[Description("Contains parameters that influence the behavior of the component on the session level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The SessionParameters property is obsolete. Use AdaptableParameters.Session instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UASmartSessionParameters SessionParameters
		{
			#region Get
			get { return EasyUAClient.SessionParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.SessionParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the subscription level.
		/// </summary>
		[Description("Contains parameters that influence the behavior of the component on the subscription level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The SubscriptionParameters property is obsolete. Use AdaptableParameters.Subscription instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UAClientSubscriptionParameters SubscriptionParameters
		{
			#region Get
			get { return EasyUAClient.SubscriptionParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.SubscriptionParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// For isolated clients, contains default parameters that influence the behavior of the component on the monitored item level.
		/// </summary>
		[Category("Isolated Defaults")]
		[Description("For isolated clients, contains default parameters that influence the behavior of the component on the monitored item level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The DefaultIsolatedMonitoredItemParameters property is obsolete. Use DefaultIsolatedAdaptableParameters.MonitoredItem instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UAClientMonitoredItemParameters DefaultIsolatedMonitoredItemParameters
		{
			#region Get
			get { return EasyUAClient.DefaultIsolatedMonitoredItemParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.DefaultIsolatedMonitoredItemParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// For isolated clients, contains default parameters that influence the behavior of the component on the session level.
		/// </summary>
		[Category("Isolated Defaults")]
		[Description("For isolated clients, contains default parameters that influence the behavior of the component on the session level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The DefaultIsolatedSessionParameters property is obsolete. Use DefaultIsolatedAdaptableParameters.Session instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UASmartSessionParameters DefaultIsolatedSessionParameters
		{
			#region Get
			get { return EasyUAClient.DefaultIsolatedSessionParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.DefaultIsolatedSessionParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// For isolated clients, contains default parameters that influence the behavior of the component on the subscription level.
		/// </summary>
		[Category("Isolated Defaults")]
		[Description("For isolated clients, contains default parameters that influence the behavior of the component on the subscription level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The DefaultIsolatedSubscriptionParameters property is obsolete. Use DefaultIsolatedAdaptableParameters.Subscription instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public UAClientSubscriptionParameters DefaultIsolatedSubscriptionParameters
		{
			#region Get
			get { return EasyUAClient.DefaultIsolatedSubscriptionParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.DefaultIsolatedSubscriptionParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the shared (global) level.
		/// </summary>
		[Category("Parameters")]
		[Description("Contains parameters that influence the behavior of the component on the shared (global) level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[NotNull]
		public EasyUASharedParameters SharedParameters
		{
			#region Get
			get { return EasyUAClient.SharedParameters; }
			#endregion
			#region Set
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				#endregion

				EasyUAClient.SharedParameters = value;
			}
			#endregion
		}

		/// <summary>
		/// A default, shared instance of the client object.
		/// </summary>
		[Category("Utility")]
		[Description("A default, shared instance of the client object.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[NotNull]
		public EasyUAClient SharedInstance
		{
			// Exposed with Content visibility so the designer serializes the instance's properties
			// in place rather than assigning a new object.
			get { return EasyUAClient.SharedInstance; }
			// Setter exists only so designer-generated code that assigns the same instance still
			// compiles; it stores nothing.
			set
			{
				#region Contract
				Contract.Requires<ArgumentNullException>(value != null);
				// Assigning any other instance fails; only the existing shared instance is
				// accepted.
				Contract.Requires<ArgumentException>(value == EasyUAClient.SharedInstance, "Changing the value of EasyUAClient shared instance is not supported.");
				#endregion
			}
		}

		/// <summary>
		/// Event that informs about a diagnostics entry available.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler<LogEntryEventArgs> LogEntry;
			
		//
		// Support methods for serializing the properties to design-time code (InitializeComponent).
		//

		/// <summary>
		/// Resets the AdaptableParameters property to its default value.
		/// </summary>
		protected void ResetAdaptableParameters()
		{
			// Resets the shared object in place instead of assigning a new one, so references
			// already held elsewhere see the defaults.
			AdaptableParameters.Reset();
		}

		/// <summary>
		/// Determines whether the AdaptableParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeAdaptableParameters()
		{
			// Relies on the parameter type's != operator; if that compared references only, this
			// would be true for any non-Default instance.
			return AdaptableParameters != EasyUAAdaptableParameters.Default;
		}

		/// <summary>
		/// Resets the DefaultIsolatedAdaptableParameters property to its default value.
		/// </summary>
		protected void ResetDefaultIsolatedAdaptableParameters()
		{
			DefaultIsolatedAdaptableParameters.Reset();
		}

		/// <summary>
		/// Determines whether the DefaultIsolatedAdaptableParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeDefaultIsolatedAdaptableParameters()
		{
			return DefaultIsolatedAdaptableParameters != EasyUAAdaptableParameters.Default;
		}

		/// <summary>
		/// Resets the SharedInstance property to its default value.
		/// </summary>
		protected void ResetSharedInstance()
		{
			// Resets the process-wide shared client, affecting every user of
			// EasyUAClient.SharedInstance.
			SharedInstance.Reset();
		}

		/// <summary>
		/// Determines whether the SharedInstance property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeSharedInstance()
		{
			// A throwaway client is built only to compare against defaults and is disposed right
			// after; the comparison relies on EasyUAClient's != operator.
			using (var defaultInstance = new EasyUAClient())
				return SharedInstance != defaultInstance;
		}

		/// <summary>
		/// Resets the SharedParameters property to its default value.
		/// </summary>
		protected void ResetSharedParameters()
		{
			SharedParameters.Reset();
		}

		/// <summary>
		/// Determines whether the SharedParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeSharedParameters()
		{
			// Compared with the static Default object, unlike the obsolete properties below, which
			// compare with freshly constructed instances.
			return SharedParameters != EasyUASharedParameters.Default;
		}

		/// <summary>
		/// Determines whether the DiscoveryParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeDiscoveryParameters()
		{
			// No matching Reset method exists for DiscoveryParameters, so the designer cannot
			// reset this property.
			return DiscoveryParameters != new UADiscoveryParameters();
		}

		/// <summary>
		/// Resets the EngineParameters property to its default value.
		/// </summary>
		protected void ResetEngineParameters()
		{
			EngineParameters.Reset();
		}

		/// <summary>
		/// Determines whether the EngineParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeEngineParameters()
		{
			// The reset above casts to UAClientEngineParameters, while this compares with a new
			// EasyUAEngineParameters; the two methods use different types.
			return EngineParameters != new EasyUAEngineParameters();
		}

		/// <summary>
		/// Resets the HostParameters property to its default value.
		/// </summary>
		protected void ResetHostParameters()
		{
			// Hidden, obsolete properties still get Reset/ShouldSerialize so PropertyDescriptor
			// behaves consistently for them.
			HostParameters.Reset();
		}

		/// <summary>
		/// Determines whether the HostParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeHostParameters()
		{
			return HostParameters != new UAHostParameters();
		}

		/// <summary>
		/// Resets the MonitoredItemParameters property to its default value.
		/// </summary>
		protected void ResetMonitoredItemParameters()
		{
			MonitoredItemParameters.Reset();
		}

		/// <summary>
		/// Determines whether the MonitoredItemParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeMonitoredItemParameters()
		{
			return MonitoredItemParameters != new UAClientMonitoredItemParameters();
		}

		/// <summary>
		/// Resets the SessionParameters property to its default value.
		/// </summary>
		protected void ResetSessionParameters()
		{
			SessionParameters.Reset();
		}

		/// <summary>
		/// Determines whether the SessionParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeSessionParameters()
		{
			// The != operator of UAClientSessionParameters compares both sides.
			return SessionParameters != new UAClientSessionParameters();
		}

		/// <summary>
		/// Resets the SubscriptionParameters property to its default value.
		/// </summary>
		protected void ResetSubscriptionParameters()
		{
			SubscriptionParameters.Reset();
		}

		/// <summary>
		/// Determines whether the SubscriptionParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeSubscriptionParameters()
		{
			return SubscriptionParameters != new UAClientSubscriptionParameters();
		}

		/// <summary>
		/// Resets the DefaultIsolatedMonitoredItemParameters property to its default value.
		/// </summary>
		protected void ResetDefaultIsolatedMonitoredItemParameters()
		{
			DefaultIsolatedMonitoredItemParameters.Reset();
		}

		/// <summary>
		/// Determines whether the DefaultIsolatedMonitoredItemParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeDefaultIsolatedMonitoredItemParameters()
		{
			return DefaultIsolatedMonitoredItemParameters != new UAClientMonitoredItemParameters();
		}

		/// <summary>
		/// Resets the DefaultIsolatedSessionParameters property to its default value.
		/// </summary>
		protected void ResetDefaultIsolatedSessionParameters()
		{
			DefaultIsolatedSessionParameters.Reset();
		}

		/// <summary>
		/// Determines whether the DefaultIsolatedSessionParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeDefaultIsolatedSessionParameters()
		{
			// Unlike SessionParameters, no cast here, so the operator chosen is the one for
			// UASmartSessionParameters.
			return DefaultIsolatedSessionParameters != new UASmartSessionParameters();
		}

		/// <summary>
		/// Resets the DefaultIsolatedSubscriptionParameters property to its default value.
		/// </summary>
		protected void ResetDefaultIsolatedSubscriptionParameters()
		{
			DefaultIsolatedSubscriptionParameters.Reset();
		}

		/// <summary>
		/// Determines whether the DefaultIsolatedSubscriptionParameters property should be serialized.
		/// </summary>
		/// <returns>True if the property value should be serialized, false otherwise.</returns>
		protected Boolean ShouldSerializeDefaultIsolatedSubscriptionParameters()
		{
			return DefaultIsolatedSubscriptionParameters != new UAClientSubscriptionParameters();
		}
	}
}
