using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.LiveMapping;
using BriviNex.EasyOpc.LiveBinding;

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{

/// <summary>
/// <c>OBSOLETE:</c> Provides binding to OPC Data Access items and properties.
/// </summary>
[Serializable]
[CLSCompliant(true)]
[Obsolete("This class is only made available to assist in migrating older code.")]
[DesignerCategory("Component")]
[ToolboxItem("BriviNex.EasyOpc.Toolbox.CommonBinderToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Description("OBSOLETE: Provides binding to OPC Data Access items and properties.")]
[Designable]
[Designer("BriviNex.EasyOpc.Design.DataAccess.DABinderDesigner, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.Drawing.ToolboxBitmap(typeof(DABinder))]
public class DABinder : CommonBinder, ISupportInitialize
{
	#region Construction and destruction

	/// <summary>
	/// Conditional invariant method.
	/// </summary>
	[ContractInvariantMethod]
	[UsedImplicitly]
	private static void ClassInvariant()
	{
		// These hold because each static default is assigned in its initializer and never
		// reassigned.
		Contract.Invariant(DefaultGroupParametersTemplate != null);
		Contract.Invariant(DefaultNodeDescriptorTemplate != null);
		Contract.Invariant(DefaultPropertyDescriptorTemplate != null);
		Contract.Invariant(DefaultReadParametersTemplate != null);
	}

	/// <summary>
	/// Object invariant method.
	/// </summary>
	[ContractInvariantMethod]
	[UsedImplicitly]
	private void ObjectInvariant()
	{
		// The template properties have public setters; the reset methods keep them non-null, and
		// InvalidValue marks null as rejected.
		Contract.Invariant(_bindingGroups != null);
		Contract.Invariant(_mapper != null);
		Contract.Invariant(GroupParametersTemplate != null);
		Contract.Invariant(NodeDescriptorTemplate != null);
		Contract.Invariant(PropertyDescriptorTemplate != null);
		Contract.Invariant(ReadParametersTemplate != null);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="DABinder"/> class with specified container.
	/// </summary>
	/// <param name="container">The container to add this component to.</param>
	[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public DABinder([NotNull] IContainer container) : base(container)
	{
		// Contract
		ContractUtils.RequiresNotNull(container, "container");
	}

	/// <summary>
	/// Releases the unmanaged resources used by the component and optionally releases the managed resources.
	/// </summary>
	/// <param name="disposing">true to release both managed and unmanaged resources; false to release 
	/// only unmanaged resources.</param>
	protected override void Dispose(bool disposing)
	{
		// The components container exists only after InitializeComponent has run in Construct, so
		// it is null-checked here.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		// The base is always disposed, even when components is null.
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the container for the components.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
	}
	#endregion

	#region Private fields

	[NotNull]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly Collection<DABindingGroup> _bindingGroups = new Collection<DABindingGroup>();

	[CanBeNull]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EasyDAClient _client;

	[CanBeNull]
	private IContainer components;

	/// <summary>
	/// Marked NonSerialized, so a deserialized binder lacks the mapper that Construct would create.
	/// </summary>
	[NonSerialized]
	[NotNull]
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly DAClientMapper _mapper = new DAClientMapper {OptionName = "LiveBinding"};

	#endregion Private fields

	#region Properties

	/// <summary>
	/// The binding group used with bindings that have no binding group specified.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("The binding group used with bindings that have no binding group specified.")]
	public DABindingGroup DefaultBindingGroup
	{
		get
		{
			ContractUtils.EnsuresNotNullResult<DABindingGroup>();
			return default(DABindingGroup);
		}
	}

	/// <summary>
	/// The EasyDAClient component to use with this binder. A default client component will be used if none specified.
	/// </summary>
	[CanBeNull]
	[TypeConverter(typeof(ReferenceConverter))]
	[DefaultValue(null)]
	[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyDAClient")]
	[Description("The EasyDAClient component to use with this binder. A default client component will be used if none specified.")]
	public EasyDAClient Client
	{
		get
		{
			return _client;
		}
		set
		{
			// Changing the client is only allowed while the mapper has no subscribed items;
			// assigning the same client is always allowed.
			Contract.Requires(value == Client || Mapper.SubscribedItemCount == 0);
		}
	}

	/// <summary>
	/// Fastest update rate used when the design is made online.
	/// </summary>
	[Category("Design")]
	[DefaultValue(DefaultDesignFastestUpdateRate)]
	[Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
	[Description("Fastest update rate used when the design is made online.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public int DesignFastestUpdateRate { get; set; }

	/// <summary>
	/// Lowest percent deadband used when the design is made online.
	/// </summary>
	[Category("Design")]
	[DefaultValue(DefaultDesignLowestPercentDeadband)]
	[Description("Lowest percent deadband used when the design is made online.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public float DesignLowestPercentDeadband { get; set; }

	/// <summary>
	/// Template for OPC group parameters in newly added bindings.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[Category("Templates")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Template for OPC group parameters in newly added bindings.")]
	public DAGroupParameters GroupParametersTemplate { get; set; }

	/// <summary>
	/// The client mapper used by this binder.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[Category("Misc")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
	[Description("The client mapper used by this binder.")]
	public DAClientMapper Mapper
	{
		get
		{
			ContractUtils.EnsuresNotNullResult<DAClientMapper>();
			return _mapper;
		}
	}

	/// <summary>
	/// Template for OPC node descriptor in newly added bindings.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[Category("Templates")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Template for OPC node descriptor in newly added bindings.")]
	public DANodeDescriptor NodeDescriptorTemplate { get; set; }

	/// <summary>
	/// Template for OPC property descriptor in newly added bindings.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[Category("Templates")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description("Template for OPC property descriptor in newly added bindings.")]
	public DAPropertyDescriptor PropertyDescriptorTemplate { get; set; }

	/// <summary>
	/// Template for OPC read parameters in newly added bindings.
	/// </summary>
	[NotNull]
	[Category("Templates")]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Template for OPC read parameters in newly added bindings.")]
	public DAReadParameters ReadParametersTemplate { get; set; }

	/// <summary>
	/// A collection of binding groups that defines common properties for similar bindings.
	/// </summary>
	[NotNull]
	[InvalidValue(null, typeof(ArgumentNullException))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("A collection of binding groups that define common properties for similar bindings.")]
	public Collection<DABindingGroup> BindingGroups
	{
		get
		{
			ContractUtils.EnsuresNotNullResult<Collection<DABindingGroup>>();
			return default(Collection<DABindingGroup>);
		}
	}
	#endregion

	#region Methods

	/// <summary>
	/// When online, gets values from the item bindings corresponding to the items with active subscriptions, or properties
	/// through the properties' items.
	/// </summary>
	public void Get()
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Get_NotOnline);
	}

	/// <summary>
	/// When online, gets values from the item bindings corresponding to the items with active subscriptions in bindings in 
	/// specified binding group, or properties through the properties' items.
	/// </summary>
	/// <param name="bindingGroup">The binding group.</param>
	public void Get([CanBeNull] DABindingGroup bindingGroup)
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Get_NotOnline);
	}

	/// <summary>
	/// When online, gets values from the item bindings corresponding to the items with active subscriptions in bindings in 
	/// specified binding groups, or properties through the properties' items.
	/// </summary>
	/// <param name="bindingGroups">The binding groups.</param>
	public void Get([NotNull] IEnumerable<DABindingGroup> bindingGroups)
	{
		// Contract
		ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
		// The null argument check runs before the online check.
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Get_NotOnline);
	}

	/// <summary>
	/// When online, reads values from the item bindings or properties.
	/// </summary>
	public void Read()
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Read_NotOnline);
	}

	/// <summary>
	/// When online, reads values from the item bindings or properties in specified binding group.
	/// </summary>
	/// <param name="bindingGroup">The binding group.</param>
	public void Read([CanBeNull] DABindingGroup bindingGroup)
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Read_NotOnline);
	}

	/// <summary>
	/// When online, reads values from the item bindings or properties in specified binding groups.
	/// </summary>
	/// <param name="bindingGroups">The binding groups.</param>
	public void Read([NotNull] IEnumerable<DABindingGroup> bindingGroups)
	{
		// Contract
		ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Read_NotOnline);
	}

	/// <summary>
	/// When online, subscribes or unsubscribes item bindings based on their 
	/// <see cref="DABinding.Active">Active</see> property.
	/// </summary>
	/// <param name="active">Boolean specifying whether the subscription is to be active or not.</param>
	public void Subscribe(bool active)
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Subscribe_NotOnline);
	}

	/// <summary>
	/// When online, subscribes or unsubscribes item bindings of specified binding group, based on their 
	/// <see cref="DABinding.Active">Active</see> property.
	/// </summary>
	/// <param name="active">Boolean specifying whether the subscription is to be active or not.</param>
	/// <param name="bindingGroup">The binding group.</param>
	public void Subscribe(bool active, [CanBeNull] DABindingGroup bindingGroup)
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Subscribe_NotOnline);
	}

	/// <summary>
	/// When online, subscribes or unsubscribes item bindings of specified binding groups, based on their 
	/// <see cref="DABinding.Active">Active</see> property.
	/// </summary>
	/// <param name="active">Boolean specifying whether the subscription is to be active or not.</param>
	/// <param name="bindingGroups">The binding groups.</param>
	public void Subscribe(bool active, [NotNull] IEnumerable<DABindingGroup> bindingGroups)
	{
		// Contract
		ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Subscribe_NotOnline);
	}

	/// <summary>
	/// When online, writes values to the items bound to the bindings or through the bindings of the properties.
	/// </summary>
	public void Write()
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Write_NotOnline);
	}

	/// <summary>
	/// When online, writes values to the items bound to bindings of specified binding group or through bindings
	/// in specified binding group of the properties.
	/// </summary>
	/// <param name="bindingGroup">The binding group.</param>
	public void Write([CanBeNull] DABindingGroup bindingGroup)
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Write_NotOnline);
	}

	/// <summary>
	/// When online, writes values to the items bound to bindings of specified binding groups or through bindings
	/// in specified binding groups of the properties.
	/// </summary>
	/// <param name="bindingGroups">The binding groups.</param>
	public void Write([NotNull] IEnumerable<DABindingGroup> bindingGroups)
	{
		// Contract
		Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Write_NotOnline);
		// Here the online check comes before the null check, so when offline with null groups,
		// InvalidOperationException is thrown first.
		ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
	}

	/// <summary>
	/// Creates a new binding and adds it to the collection.
	/// </summary>
	/// <param name="binding">The binding to create.</param>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
	public override void Bind([NotNull] IAbstractBinding binding)
	{
		// Only the two binding types returned by GetBindingTypes are accepted; any other type
		// throws ArgumentException with the actual runtime type in the message.
		var daItemBinding = binding as DAItemBinding;
		if(daItemBinding != null)
		{
			AttachBinding(daItemBinding);
			return;
		}
		var daPropertyBinding = binding as DAPropertyBinding;
		if(daPropertyBinding != null)
		{
			AttachBinding(daPropertyBinding);
			return;
		}
		// A null binding reaches this line and throws NullReferenceException from GetType, not
		// ArgumentException.
		throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
			Resource1.DABinder_Bind_InvalidBindingType, binding.GetType()), "binding");
	}

	/// <summary>
	/// Creates a new binding, which can be added to the collection using <see cref="Bind(IAbstractBinding)"/> method.
	/// </summary>
	/// <param name="bindingType">Type of the binding to create.</param>
	/// <returns>Created instance.</returns>
	[NotNull]
	public override IAbstractBinding CreateBinding([NotNull] Type bindingType)
	{
		// Types are matched exactly, so a subclass of either binding type is rejected.
		if (bindingType == typeof(DAItemBinding))
			return CreateItemBinding();
		if (bindingType == typeof(DAPropertyBinding))
			return CreatePropertyBinding();
		throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
			Resource1.DABinder_CreateBinding_InvalidBindingType, bindingType), "bindingType");
	}

	/// <summary>
	/// Gets types of bindings that are valid in a given component.
	/// </summary>
	/// <returns>Array of valid binding types.</returns>
	[NotNull]
	public override IEnumerable<Type> GetBindingTypes()
	{
		return new[] {typeof (DAItemBinding), typeof (DAPropertyBinding)};
	}
        
	/// <summary>
	/// Is called at the beginning of component initialization.
	/// </summary>
	public void BeginInit()
	{
		// Each template is reset at the start of initialization, so properties not serialized by
		// the designer come back as defaults rather than keeping values from before.
		ResetGroupParametersTemplate();
		ResetNodeDescriptorTemplate();
		ResetPropertyDescriptorTemplate();
		ResetReadParametersTemplate();
	}
        
	/// <summary>
	/// Is called at the end of component initialization.
	/// </summary>
	public void EndInit()
	{}

	/// <summary>
	/// Construct the object.
	/// </summary>
	protected override void Construct()
	{
		base.Construct();
		InitializeComponent();
		// Starting values are 1000 ms and 0.001 percent, matching the DefaultValue attributes, so
		// unchanged values are not serialized.
		DesignFastestUpdateRate = DefaultDesignFastestUpdateRate;
		DesignLowestPercentDeadband = DefaultDesignLowestPercentDeadband;
		// The handler is hooked once here, in Construct, which runs during base construction, so
		// the mapper field is already initialized.
		Mapper.UpdateFailure += MapperOnUpdateFailure;
		// Create all defaults.
		ResetGroupParametersTemplate();
		ResetNodeDescriptorTemplate();
		ResetPropertyDescriptorTemplate();
		ResetReadParametersTemplate();
		// On the design surface the "always run online" default is server type "OPC DA".
		ServerFamilies = ServerFamilies.OpcDA;
	}

	/// <summary>
	/// Create binding groups. Used by <see cref="CommonBinder.BindingGroups"/> property by default.
	/// </summary>
	/// <returns>The binding groups.</returns>
	[NotNull]
	protected override IEnumerable<AbstractBindingGroup> CreateBindingGroups()
	{
		// The base class enumerates this same collection instance, so groups added through it are
		// visible to the base.
		return _bindingGroups;
	}

	/// <summary>
	/// Create the default binding group.
	/// </summary>
	/// <returns>The binding group.</returns>
	[NotNull]
	[SuppressMessage("Microsoft.Reliability", "CA2000")]
	protected override AbstractBindingGroup CreateDefaultBindingGroup()
	{
		ContractUtils.EnsuresNotNullResult<AbstractBindingGroup>();
		return default(AbstractBindingGroup);
	}

	/// <summary>
	/// Creates a client mapper. Used by <see cref="CommonBinder.Mapper"/> property.
	/// </summary>
	/// <returns>The mapper.</returns>
	[NotNull]
	protected override AbstractMapper CreateMapper()
	{
		ContractUtils.EnsuresNotNullResult<AbstractMapper>();
		return default(AbstractMapper);
	}

	/// <summary>
	/// Called when the <see cref="CommonBinder.Online"/> property has changed.
	/// </summary>
	protected override void OnOnlineChanged(bool newValue)
	{
		// The base handler runs first, so the design-time rate and deadband are still in force
		// while it acts; only then are the saved mapper values put back.
		base.OnOnlineChanged(newValue);
		if (DesignMode)
		{
			// These fields hold whatever OnOnlineChanging saved; if the online state changes in
			// design mode without that call, the mapper gets zero rate and zero deadband.
			_mapper.FastestUpdateRate = _saveFastestUpdateRate;
			_mapper.LowestPercentDeadband = _saveLowestPercentDeadband;
		}
	}
	/// <summary>
	/// Written only by OnOnlineChanging and read only by OnOnlineChanged, always in design mode, so
	/// one save pairs with one restore.
	/// </summary>
	private int _saveFastestUpdateRate;
	private float _saveLowestPercentDeadband;

	/// <summary>
	/// Called before the <see cref="CommonBinder.Online"/> property is changed.
	/// </summary>
	protected override void OnOnlineChanging(bool newValue)
	{
		// Only in design mode are the mapper's rates swapped; at run time the mapper's own
		// FastestUpdateRate and LowestPercentDeadband stay in effect.
		if (DesignMode)
		{
			_saveFastestUpdateRate = _mapper.FastestUpdateRate;
			_saveLowestPercentDeadband = _mapper.LowestPercentDeadband;
			_mapper.FastestUpdateRate = DesignFastestUpdateRate;
			_mapper.LowestPercentDeadband = DesignLowestPercentDeadband;
		}
		// The design rate and deadband are applied before the base class switches online, so
		// subscriptions made during the switch use them; the values they replace are kept for
		// restoring afterwards.
		base.OnOnlineChanging(newValue);
	}

	/// <summary>
	/// Returns value of flag specifying whether to serialize <see cref="BindingGroups"/> property.
	/// </summary>
	/// <returns>Value of flag specifying whether to serialize <see cref="BindingGroups"/> property.</returns>
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
	protected bool ShouldSerializeBindingGroups()
	{
		// An empty collection is left out of the designer code.
		return (BindingGroups.Count != 0);
	}

	/// <summary>
	/// Returns value of flag specifying whether to serialize <see cref="DefaultBindingGroup"/> property.
	/// </summary>
	/// <returns>Value of flag specifying whether to serialize <see cref="DefaultBindingGroup"/> property.</returns>
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
	protected bool ShouldSerializeDefaultBindingGroup()
	{
		return base.ShouldSerializeDefaultBindingGroup();
	}
			
	/// <summary>
	/// Sets <see cref="GroupParametersTemplate"/> property to the value of <see cref="DefaultGroupParametersTemplate"/>.
	/// </summary>
	protected void ResetGroupParametersTemplate()
	{
		// A new copy is made so that edits to the template never change the shared static default.
		GroupParametersTemplate = new DAGroupParameters(DefaultGroupParametersTemplate);
	}
        
	/// <summary>
	/// Sets <see cref="NodeDescriptorTemplate"/> property to the value of <see cref="DefaultNodeDescriptorTemplate"/>.
	/// </summary>
	protected void ResetNodeDescriptorTemplate()
	{
		// Copied for the same reason: the static default is shared by every binder.
		NodeDescriptorTemplate = new DANodeDescriptor(DefaultNodeDescriptorTemplate);
	}

	/// <summary>
	/// Sets <see cref="PropertyDescriptorTemplate"/> property to the value of <see cref="DefaultPropertyDescriptorTemplate"/>.
	/// </summary>
	protected void ResetPropertyDescriptorTemplate()
	{
		// Copied so that edits to this binder's template never reach the shared default.
		PropertyDescriptorTemplate = new DAPropertyDescriptor(DefaultPropertyDescriptorTemplate);
	}
        
	/// <summary>
	/// Sets <see cref="ReadParametersTemplate"/> property to the value of <see cref="DefaultReadParametersTemplate"/>.
	/// </summary>
	protected void ResetReadParametersTemplate()
	{
		// Copied so that the shared default read parameters stay unchanged.
		ReadParametersTemplate = new DAReadParameters(DefaultReadParametersTemplate);
	}

	/// <summary>
	/// Returns value of flag specifying whether to serialize <see cref="GroupParametersTemplate"/> property.
	/// </summary>
	/// <returns>Value of flag specifying whether to serialize <see cref="GroupParametersTemplate"/> property.</returns>
	protected bool ShouldSerializeGroupParametersTemplate()
	{
		// Serialization is decided by reference; after a reset the template is a copy, so this
		// holds even when its contents equal the default.
		return (GroupParametersTemplate != DefaultGroupParametersTemplate);
	}

    /// <summary>
	/// Returns value of flag specifying whether to serialize <see cref="NodeDescriptorTemplate"/> property.
	/// </summary>
	/// <returns>Value of flag specifying whether to serialize <see cref="NodeDescriptorTemplate"/> property.</returns>
	protected bool ShouldSerializeNodeDescriptorTemplate()
	{
		// The cast to NodeDescriptor selects that type's inequality operator rather than the one
		// for DANodeDescriptor.
		return (NodeDescriptorTemplate != (NodeDescriptor) DefaultNodeDescriptorTemplate);
	}

	/// <summary>
	/// Returns value of flag specifying whether to serialize <see cref="PropertyDescriptorTemplate"/> property.
	/// </summary>
	/// <returns>Value of flag specifying whether to serialize <see cref="PropertyDescriptorTemplate"/> property.</returns>
	protected bool ShouldSerializePropertyDescriptorTemplate()
	{
		// As with the other templates, the check compares against the shared static default.
		return (PropertyDescriptorTemplate != DefaultPropertyDescriptorTemplate);
	}

	/// <summary>
	/// Returns value of flag specifying whether to serialize <see cref="ReadParametersTemplate"/> property.
	/// </summary>
	/// <returns>Value of flag specifying whether to serialize <see cref="ReadParametersTemplate"/> property.</returns>
	protected bool ShouldSerializeReadParametersTemplate()
	{
		// The template is written out unless it is the default instance itself.
		return (ReadParametersTemplate != DefaultReadParametersTemplate);
	}

	[NotNull]
	[SuppressMessage("Microsoft.Reliability", "CA2000")]
	private DAItemBinding CreateItemBinding()
	{
		ContractUtils.EnsuresNotNullResult<DAItemBinding>();
		return default(DAItemBinding);
	}

	[NotNull]
	[SuppressMessage("Microsoft.Reliability", "CA2000")]
	private DAPropertyBinding CreatePropertyBinding()
	{
		ContractUtils.EnsuresNotNullResult<DAPropertyBinding>();
		return default(DAPropertyBinding);
	}
	#endregion Methods

	#region Template values
	[NotNull]
	private static readonly DAGroupParameters DefaultGroupParametersTemplate =
		new DAGroupParameters(DefaultDesignFastestUpdateRate);
	[NotNull]
	private static readonly DANodeDescriptor DefaultNodeDescriptorTemplate = DANodeDescriptor.Null;
	[NotNull]
	private static readonly DAPropertyDescriptor DefaultPropertyDescriptorTemplate = DAPropertyDescriptor.Null;
	[NotNull]
	private static readonly DAReadParameters DefaultReadParametersTemplate = DAReadParameters.Default;
	#endregion Template values

	#region Constants

	/// <summary>
	/// Default value of the <see cref="DesignFastestUpdateRate"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public const int DefaultDesignFastestUpdateRate = 1000;

	/// <summary>
	/// Default value of the <see cref="DesignLowestPercentDeadband"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public const float DefaultDesignLowestPercentDeadband = 0.001f;

	/// <summary>
	/// Default requested update rate.
	/// </summary>
	public const int DefaultTemplateRequestedUpdateRate = 1000;
	
	#endregion Constants
}

}
