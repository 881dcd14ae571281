/*
 * Exposes EasyAEClient configuration as a designer component whose properties follow the
 * ComponentModel naming pattern of Reset<Property> and ShouldSerialize<Property>, so the designer
 * can decide per property whether to persist it and how to restore it. Each property getter
 * declares a non-null result contract and returns the type's default, and each setter checks that
 * its argument is non-null without storing it. The obsolete parameter properties are hidden from
 * the property grid and from designer serialization, while the current ones are serialized by
 * content. Every constructor must run InitializeComponent, because the object invariant requires
 * the components container to exist.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using JetBrains.Annotations;
using static BriviNex.BaseLib.Contracts.ContractUtils;
using static System.Diagnostics.Contracts.Contract;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
	// For more information about the serialization of components, see the .NET documentation of System.ComponentModel.Design.CodeDomSerializer.Serialize method and System.ComponentModel.Design.Serialization.

	[Description("Allows static configuration of the EasyAEClient object.")]
	[Serializable]
	[ToolboxBitmap(typeof(EasyAEClientConfiguration))]
	[ToolboxItem("BriviNex.EasyOpc.Design.ExtensionsToolboxItem, BriviNex.EasyOpcClassicDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EasyAEClientConfiguration : Component
	{
#pragma warning disable 169
		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose(bool); the object invariant
		/// requires it to be non-null once construction finishes.
		/// </summary>
		[NotNull]
		private IContainer components;
#pragma warning restore 169

		public EasyAEClientConfiguration()
		{
			InitializeComponent();
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public EasyAEClientConfiguration([NotNull] IContainer container)
		{
			// The null check runs before Add, so a null container throws before anything is
			// registered; Add then registers this component with the caller's container.
			RequiresNotNull(container, "container");
			container.Add(this);
			InitializeComponent();
		}

		#region Public Properties

#pragma warning disable 618

		/// <summary>
		/// Hidden from the property grid, IntelliSense and designer serialization; older designer
		/// code that still assigns this property passes the null check and changes nothing.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NotNull]
		[Description("Contains parameters that influence operations that target a specific OPC server a whole.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("The ClientParameters property is obsolete. Use SharedParameters.Client instead.")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAEClientParameters ClientParameters
		{
			get
			{
				EnsuresNotNullResult<EasyAEClientParameters>();
				return default(EasyAEClientParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
				// Do nothing else, this is for backward compatibility of serialized designer-time properties only.
			}
		}

		/// <summary>
		/// Found by name through the ComponentModel Reset&lt;Property&gt; convention; it assigns a
		/// new instance through the setter, which only checks it for null.
		/// </summary>
		protected void ResetClientParameters()
		{
			ClientParameters = new EasyAEClientParameters();
		}

		/// <summary>
		/// Also found by name; the designer persists the property only when this returns true, here
		/// when the current value differs under the type's != operator from a newly created
		/// instance.
		/// </summary>
		protected bool ShouldSerializeClientParameters()
		{
			return (this.ClientParameters != new EasyAEClientParameters());
		}

		/// <summary>
		/// Same pattern as ClientParameters, kept so that old serialized assignments still run.
		/// </summary>
		[Browsable(false)]
		[Description("Contains parameters that influence the behavior of the component on the engine (global) level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NotNull]
		[Obsolete("The EngineParameters property is obsolete. Use SharedParameters.Engine instead.")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAEEngineParameters EngineParameters
		{
			get
			{
				EnsuresNotNullResult<EasyAEEngineParameters>();
				return default(EasyAEEngineParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
				// Do nothing else, this is for backward compatibility of serialized designer-time properties only.
			}
		}

		protected void ResetEngineParameters()
		{
			EngineParameters = new EasyAEEngineParameters();
		}

		protected bool ShouldSerializeEngineParameters()
		{
			return (this.EngineParameters != new EasyAEEngineParameters());
		}

		/// <summary>
		/// Same pattern as ClientParameters, for machine-level parameters.
		/// </summary>
		[Browsable(false)]
		[NotNull]
		[Description("Contains parameters related to operations that target a specific computer but not a specific OPC server, such as browsing for OPC servers using various methods.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("The MachineParameters property is obsolete. Use SharedParameters.Machine instead.")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyMachineParameters MachineParameters
		{
			get
			{
				EnsuresNotNullResult<EasyMachineParameters>();
				return default(EasyMachineParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
				// Do nothing else, this is for backward compatibility of serialized designer-time properties only.
			}
		}

		protected void ResetMachineParameters()
		{
			MachineParameters = new EasyMachineParameters();
		}

		protected bool ShouldSerializeMachineParameters()
		{
			return (this.MachineParameters != new EasyMachineParameters());
		}

		/// <summary>
		/// Same pattern as ClientParameters, for subscription link parameters.
		/// </summary>
		[Browsable(false)]
		[NotNull]
		[Description("Contains parameters that influence how EasyOPC works with OPC event subscriptions.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("The LinkParameters property is obsolete. Use SharedParameters.Link instead.")]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAELinkParameters LinkParameters
		{
			get
			{
				EnsuresNotNullResult<EasyAELinkParameters>();
				return default(EasyAELinkParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
				// Do nothing else, this is for backward compatibility of serialized designer-time properties only.
			}
		}

		protected void ResetLinkParameters()
		{
			LinkParameters = new EasyAELinkParameters();
		}

		protected bool ShouldSerializeLinkParameters()
		{
			return (this.LinkParameters != new EasyAELinkParameters());
		}


		/// <summary>
		/// Content serialization makes the designer write out the nested object's own properties
		/// instead of assigning a new instance.
		/// </summary>
		[Category("Parameters")]
		[Description("Contains default adaptable parameters for non-isolated clients.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAEAdaptableParameters AdaptableParameters
		{
			get
			{
				EnsuresNotNullResult<EasyAEAdaptableParameters>();
				return default(EasyAEAdaptableParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
			}
		}

		/// <summary>
		/// Unlike the obsolete properties, reset calls Reset on the object returned by the getter
		/// rather than assigning a replacement.
		/// </summary>
		protected void ResetAdaptableParameters()
		{
			AdaptableParameters.Reset();
		}

		/// <summary>
		/// Compares against the static Default instance rather than a freshly constructed object.
		/// </summary>
		protected bool ShouldSerializeAdaptableParameters()
		{
			return (this.AdaptableParameters != EasyAEAdaptableParameters.Default);
		}


		/// <summary>
		/// Same pattern as AdaptableParameters, applied to the defaults used for isolated clients.
		/// </summary>
		[Category("Parameters")]
		[Description("For isolated clients, contains default adaptable parameters.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAEAdaptableParameters DefaultIsolatedAdaptableParameters
		{
			get
			{
				EnsuresNotNullResult<EasyAEAdaptableParameters>();
				return default(EasyAEAdaptableParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
			}
		}

		protected void ResetDefaultIsolatedAdaptableParameters()
		{
			DefaultIsolatedAdaptableParameters.Reset();
		}

		protected bool ShouldSerializeDefaultIsolatedAdaptableParameters()
		{
			return (this.DefaultIsolatedAdaptableParameters != EasyAEAdaptableParameters.Default);
		}


		[Category("Utility")]
		[Description("A default, shared instance of the client object.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAEClient SharedInstance
		{
			get
			{
				EnsuresNotNullResult<EasyAEClient>();
				return default(EasyAEClient);
			}
			set
			{
				RequiresNotNull(value, "value");
				// Only the existing EasyAEClient.SharedInstance is accepted; any other client,
				// even a non-null one, throws ArgumentException, so designer code can reassign the
				// same instance with no effect.
				Requires<ArgumentException>(value == EasyAEClient.SharedInstance,
					"Changing the value of EasyAEClient shared instance is not supported.");
				// Do nothing.
			}
		}

		protected void ResetSharedInstance()
		{
			// Resets the client obtained from the getter rather than replacing it.
			SharedInstance.Reset();
		}

		protected bool ShouldSerializeSharedInstance()
		{
			// A temporary client is built only for the comparison and is disposed by the using
			// block as soon as the result is returned.
			using (EasyAEClient easyAEClient = new EasyAEClient())
				return (this.SharedInstance != easyAEClient);
		}

		[Category("Parameters")]
		[Description("Contains parameters that influence the behavior of the component on the shared (global) level.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public EasyAESharedParameters SharedParameters
		{
			get
			{
				EnsuresNotNullResult<EasyAESharedParameters>();
				return default(EasyAESharedParameters);
			}
			set
			{
				RequiresNotNull(value, "value");
			}
		}

		protected void ResetSharedParameters()
		{
			SharedParameters.Reset();
		}

		protected bool ShouldSerializeSharedParameters()
		{
			// Compares against the static Default instance, as the adaptable parameters do.
			return (this.SharedParameters != EasyAESharedParameters.Default);
		}

		#endregion Public Properties

#pragma warning restore 618

		#region Object Invariant

		/// <summary>
		/// Code Contracts checks this after public members when runtime contract checking is
		/// enabled; UsedImplicitly stops analyzers from reporting it as unused.
		/// </summary>
		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
#pragma warning disable 169
			Invariant(components != null);
#pragma warning restore 169
		}

		#endregion

		#region Private and Protected Methods

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on explicit disposal (disposing true),
			// while base disposal runs in both cases.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion Private and Protected Methods
	}
}
