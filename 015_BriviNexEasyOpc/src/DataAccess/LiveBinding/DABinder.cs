namespace BriviNex.EasyOpc.DataAccess.LiveBinding;

#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.EasyOpc.LiveBinding;
using BriviNex.EasyOpc.DataAccess.LiveMapping;

#endregion

#pragma warning disable 612, 618

/// <summary>
/// OBSOLETE: Provides binding to OPC Data Access items and properties.
/// </summary>
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Serializable]
[Designable]
[CLSCompliant(true)]
[DesignerCategory("Component")]
[ToolboxBitmap(typeof(DABinder))]
[ToolboxItem("BriviNex.EasyOpc.Toolbox.CommonBinderToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Designer("BriviNex.EasyOpc.Design.DataAccess.DABinderDesigner, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Description("OBSOLETE: Provides binding to OPC Data Access items and properties.")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Obsolete(@"This class is only made available to assist in migrating older code.")]
public class DABinder : CommonBinder, ISupportInitialize
{
    #region Constants

    /// <summary>
    /// Default fastest update rate used when the design is made online.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public const int DefaultDesignFastestUpdateRate = 1000;

    /// <summary>
    /// Default lowest percent deadband used when the design is made online.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public const float DefaultDesignLowestPercentDeadband = 0.001f;

    /// <summary>
    /// Default requested update rate used with the template.
    /// </summary>
    public const int DefaultTemplateRequestedUpdateRate = 1000;

    #endregion

    #region Construction

    /// <summary>
    /// Initializes a new instance of the binder.
    /// </summary>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DABinder()
    {
    }

    /// <summary>
    /// Initializes a new instance of the binder with the specified container.
    /// </summary>
    /// <param name="container">
    /// The container that will hold this component.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DABinder([NotNull] IContainer container) : base(container)
    {
        // The container is handed to the base constructor before this check runs.
        Contract.Requires<ArgumentNullException>(container != null, "container");
    }

    #endregion

    #region Instance methods

    #region Binding updates

    /// <summary>
    /// Gets values and qualities of the data source variables.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Get()
    {
        // Every update operation requires the binder to be online; none of them is quietly skipped
        // while offline.
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Get_NotOnline);
        _mapper.Get();
    }

    /// <summary>
    /// Gets values and qualities of the data source variables.
    /// </summary>
    /// <param name="bindingGroup">
    /// Specifies a binding group that contains the bindings to be updated. If <c>null</c>,
    /// the <see cref="CommonBinder.DefaultBindingGroup"/> will be used.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Get([CanBeNull] DABindingGroup bindingGroup)
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Get_NotOnline);
        // A single group is wrapped in a one-element array, and a null group is passed along as
        // that element rather than being rejected here.
        _mapper.Get(GetMappingsForGroups<IDAClientMapping, DABindingGroup>(new DABindingGroup[] { bindingGroup }));
    }

    /// <summary>
    /// Gets values and qualities of the data source variables.
    /// </summary>
    /// <param name="bindingGroups">
    /// Specifies a set of binding groups that contains the bindings to be updated.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Get([NotNull] IEnumerable<DABindingGroup> bindingGroups)
    {
        // The null check comes before the Online check, so a null argument fails with
        // ArgumentNullException even while offline.
        Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Get_NotOnline);
        _mapper.Get(GetMappingsForGroups<IDAClientMapping, DABindingGroup>(bindingGroups));
    }

    /// <summary>
    /// Reads values and qualities of the data source variables.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Read()
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Read_NotOnline);
        _mapper.Read();
    }

    /// <summary>
    /// Reads values and qualities of the data source variables.
    /// </summary>
    /// <param name="bindingGroup">
    /// Specifies a binding group that contains the bindings to be updated. If <c>null</c>,
    /// the <see cref="CommonBinder.DefaultBindingGroup"/> will be used.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Read([CanBeNull] DABindingGroup bindingGroup)
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Read_NotOnline);
        _mapper.Read(GetMappingsForGroups<IDAClientMapping, DABindingGroup>(new DABindingGroup[] { bindingGroup }));
    }

    /// <summary>
    /// Reads values and qualities of the data source variables.
    /// </summary>
    /// <param name="bindingGroups">
    /// Specifies a set of binding groups that contains the bindings to be updated.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Read([NotNull] IEnumerable<DABindingGroup> bindingGroups)
    {
        Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Read_NotOnline);
        _mapper.Read(GetMappingsForGroups<IDAClientMapping, DABindingGroup>(bindingGroups));
    }

    /// <summary>
    /// Makes the binding group active or inactive.
    /// </summary>
    /// <param name="active">
    /// <c>true</c> to activate the binding group, <c>false</c> to deactivate the binding group.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Subscribe(bool active)
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Subscribe_NotOnline);
        _mapper.Subscribe(active);
    }

    /// <summary>
    /// Makes the binding group active or inactive.
    /// </summary>
    /// <param name="active">
    /// <c>true</c> to activate the binding group, <c>false</c> to deactivate the binding group.</param>
    /// <param name="bindingGroup">
    /// Specifies a binding group that contains the bindings to be updated. If <c>null</c>,
    /// the <see cref="CommonBinder.DefaultBindingGroup"/> will be used.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Subscribe(bool active, [CanBeNull] DABindingGroup bindingGroup)
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Subscribe_NotOnline);
        _mapper.Subscribe(active, GetMappingsForGroups<IDAClientMapping, DABindingGroup>(new DABindingGroup[] { bindingGroup }));
    }

    /// <summary>
    /// Makes the binding group active or inactive.
    /// </summary>
    /// <param name="active">
    /// <c>true</c> to activate the binding group, <c>false</c> to deactivate the binding group.</param>
    /// <param name="bindingGroups">
    /// Specifies a set of binding groups that contains the bindings to be updated.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Subscribe(bool active, [NotNull] IEnumerable<DABindingGroup> bindingGroups)
    {
        Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Subscribe_NotOnline);
        _mapper.Subscribe(active, GetMappingsForGroups<IDAClientMapping, DABindingGroup>(bindingGroups));
    }

    /// <summary>
    /// Writes values to the data source variables.
    /// </summary>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Write()
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Write_NotOnline);
        _mapper.Write();
    }

    /// <summary>
    /// Writes values to the data source variables.
    /// </summary>
    /// <param name="bindingGroup">
    /// Specifies a binding group that contains the bindings to be updated. If <c>null</c>,
    /// the <see cref="CommonBinder.DefaultBindingGroup"/> will be used.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Write([CanBeNull] DABindingGroup bindingGroup)
    {
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Write_NotOnline);
        _mapper.Write(GetMappingsForGroups<IDAClientMapping, DABindingGroup>(new DABindingGroup[] { bindingGroup }));
    }

    /// <summary>
    /// Writes values to the data source variables.
    /// </summary>
    /// <param name="bindingGroups">
    /// Specifies a set of binding groups that contains the bindings to be updated.</param>
    /// <exception cref="System.InvalidOperationException">
    /// <para><see cref="LiveBinding.CommonBinder.Online"/> is <c>false</c>.</para></exception>
    public void Write([NotNull] IEnumerable<DABindingGroup> bindingGroups)
    {
        // Online is checked before the null check here, so a null argument while offline fails
        // with InvalidOperationException.
        Contract.Requires<InvalidOperationException>(Online, Resource1.DABinder_Write_NotOnline);
        Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
        _mapper.Write(GetMappingsForGroups<IDAClientMapping, DABindingGroup>(bindingGroups));
    }

    #endregion

    #region Creating bindings

    /// <summary>
    /// Attaches a binding that is suitable for this binder but was not initially created by it.
    /// </summary>
    /// <param name="binding">
    /// The binding instance to attach.</param>
    /// <exception cref="System.ArgumentException">
    /// <para><paramref name="binding"/> is not of a binding type supported by this binder.</para></exception>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public override void Bind([NotNull] IAbstractBinding binding)
    {
        Contract.Requires<ArgumentNullException>(binding != null, "binding");

        // Dynamically typed part
        {
            // The binding types are tested in this order and the first match attaches and returns.
            // Any other type falls through to the ArgumentException below, which names the runtime
            // type.
            var castBinding = binding as DAItemBinding;
            if (castBinding != null)
            {
                AttachBinding(castBinding);
                return;
            }
        }

        {
            var castBinding = binding as DAPropertyBinding;
            if (castBinding != null)
            {
                AttachBinding(castBinding);
                return;
            }
        }

        // Throw exception
        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
            Resource1.DABinder_Bind_InvalidBindingType,
            binding.GetType()), "binding");
    }

    /// <summary>
    /// Creates a new binding that is suitable for this binder and targeted to the specified source.
    /// </summary>
    /// <param name="bindingType">
    /// Specifies the type of binding to create. This must be one of types enumerated by
    /// the <see cref="GetBindingTypes"/> method.</param>
    /// <returns>
    /// The binding that was created.</returns>
    /// <exception cref="System.ArgumentException">
    /// <para><paramref name="bindingType"/> is not a valid binding type.</para></exception>
    [NotNull]
    public override IAbstractBinding CreateBinding([NotNull] Type bindingType)
    {
        Contract.Requires<ArgumentNullException>(bindingType != null, "bindingType");
        Contract.Ensures(Contract.Result<IAbstractBinding>() != null);

        // This is an exact type comparison, so a type derived from DAItemBinding or
        // DAPropertyBinding is rejected with ArgumentException.
        if (bindingType == typeof(DAItemBinding))
            return CreateItemBinding();

        if (bindingType == typeof(DAPropertyBinding))
            return CreatePropertyBinding();

        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resource1.DABinder_CreateBinding_InvalidBindingType,
            bindingType), "bindingType");
    }

    /// <summary>
    /// Returns a set of binding types supported by this binder.
    /// </summary>
    /// <returns>
    /// An enumeration of objects representing binding types.</returns>
    [NotNull]
    public override IEnumerable<Type> GetBindingTypes()
    {
        Contract.Ensures(Contract.Result<IEnumerable<Type>>() != null);
        // A new array is returned on each call, so callers cannot change the set the binder
        // reports. It matches the types CreateBinding and Bind accept.
        return new Type[] { typeof(DAItemBinding), typeof(DAPropertyBinding) };
    }

    #endregion

    #region ISupportInitialize Members

    /// <summary>
    /// Called when the Visual Designer first begins to design this component.
    /// </summary>
    public void BeginInit()
    {
        // The templates are reset at the start of designer initialization, so any template value
        // set before BeginInit is discarded and only values assigned afterwards are kept.
        ResetGroupParametersTemplate();
        ResetNodeDescriptorTemplate();
        ResetPropertyDescriptorTemplate();
        ResetReadParametersTemplate();
    }

    /// <summary>
    /// Called when the Visual Designer has completed the design of this component.
    /// </summary>
    public void EndInit()
    {
        // Empty.
    }

    #endregion

    #endregion

    #region Public properties

    /// <summary>
    /// <para>The client mapper used by this binder.</para>
    /// </summary>
    [Category("Misc")]
    [Description("The client mapper used by this binder.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull, SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
    public DAClientMapper Mapper { get { return _mapper; } }
    #endregion

    #region Protected and private instance methods

    /// <summary>
    /// Necessary constructor code.
    /// </summary>
    protected override void Construct()
    {
        // This can run from the base constructor, before this class's constructor body. _mapper is
        // still usable because C# runs instance field initializers before the base constructor
        // call.
        base.Construct();

        // Required by Visual Designer support
        InitializeComponent();

        // Default property values
        DesignFastestUpdateRate = DefaultDesignFastestUpdateRate;
        // These must be set here rather than left at zero, so that they match the DefaultValue
        // attributes and the designer does not serialize them.
        DesignLowestPercentDeadband = DefaultDesignLowestPercentDeadband;

        // Event subscriptions
        Mapper.UpdateFailure += MapperOnUpdateFailure;
        
        // Initial values for templates
        ResetGroupParametersTemplate();
        // The templates start at their defaults, so CreateBinding works before any designer or
        // code has set them.
        ResetNodeDescriptorTemplate();
        ResetPropertyDescriptorTemplate();
        ResetReadParametersTemplate();

        // This binder is limited to the Classic server family.
        ServerFamilies = ServerFamilies.Classic;
    }

    /// <summary>
    /// Creates a set of binding groups to be used with this binder.
    /// </summary>
    /// <returns>
    /// Binding groups in an enumeration.</returns>
    [NotNull]
    protected override IEnumerable<AbstractBindingGroup> CreateBindingGroups()
    {
        Contract.Ensures(Contract.Result<IEnumerable<AbstractBindingGroup>>() != null);
        // The same collection instance is returned each time, so groups added later through
        // BindingGroups are seen by the base.
        return _bindingGroups;
    }

    /// <summary>
    /// Creates a default binding group to be used with this binder.
    /// </summary>
    /// <returns>
    /// The binding group that was created.</returns>
    [NotNull, SuppressMessage("Microsoft.Reliability", "CA2000")]
    protected override AbstractBindingGroup CreateDefaultBindingGroup()
    {
        Contract.Ensures(Contract.Result<AbstractBindingGroup>() != null);
        // A new default group is created on each call; the base decides how often to call this.
        return new DABindingGroup();
    }

    /// <summary>
    /// Creates, initializes and sets the mapper to be used with this binder.
    /// </summary>
    /// <returns>
    /// The mapper that was created.</returns>
    [NotNull]
    protected override AbstractMapper CreateMapper()
    {
        Contract.Ensures(Contract.Result<AbstractMapper>() != null);
        // The mapper created with the field is returned rather than a new one, so the
        // UpdateFailure subscription and the Client assignments apply to the mapper the base uses.
        return _mapper;
    }

    /// <summary>
    /// Called when <see cref="BindingsComponent.Online">Online</see> property changes.
    /// </summary>
    /// <param name="newValue">The new value of the <see cref="BindingsComponent.Online">Online</see> property.</param>
    protected override void OnOnlineChanged(bool newValue)
    {
        base.OnOnlineChanged(newValue);
        // The save and restore happen only in design mode; at run time the mapper's rate and
        // deadband are never touched here.
        if (DesignMode)
        {
            // This runs after the base has finished the change and puts back the values saved in
            // OnOnlineChanging. Together the two overrides keep the design defaults in effect only
            // during the transition itself.
            Mapper.FastestUpdateRate = _saveFastestUpdateRate;
            Mapper.LowestPercentDeadband = _saveLowestPercentDeadband;
        }
    }

    /// <summary>
    /// Called when <see cref="BindingsComponent.Online">Online</see> property is about to change.
    /// </summary>
    /// <param name="newValue">The new value about to be assigned to the <see cref="BindingsComponent.Online">Online</see> property.</param>
    protected override void OnOnlineChanging(bool newValue)
    {
        if (DesignMode)
        {
            _saveFastestUpdateRate = Mapper.FastestUpdateRate;
            _saveLowestPercentDeadband = Mapper.LowestPercentDeadband;
            // The mapper's own rate and deadband are saved first and then replaced with the fixed
            // design defaults, so the base change of Online runs with those defaults in effect.
            Mapper.FastestUpdateRate = DefaultDesignFastestUpdateRate;
            Mapper.LowestPercentDeadband = DefaultDesignLowestPercentDeadband;
        }
        // The base is called only after the design values are in place; moving this call above the
        // block would let the change run with the mapper's own settings.
        base.OnOnlineChanging(newValue);
    }

    /// <summary>
    /// Decides whether to serialize the <see cref="BindingGroups"/> property.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected bool ShouldSerializeBindingGroups()
    {
        // An empty group collection produces no designer code.
        return BindingGroups.Count > 0;
    }

    /// <summary>
    /// Decides whether to serialize the <see cref="CommonBinder.DefaultBindingGroup"/> property.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
    protected bool ShouldSerializeDefaultBindingGroup()
    {
        // This only forwards to the base. Declaring it here makes it visible to the designer for
        // the DefaultBindingGroup property hidden with new below.
        return base.ShouldSerializeDefaultBindingGroup();
    }

    /// <summary>
    /// Resets the <see cref="GroupParametersTemplate"/> property to its default value.
    /// </summary>
    protected void ResetGroupParametersTemplate()
    {
        // Each reset builds a new instance from the shared static default, so editing one binder's
        // template never changes the default used by other binders.
        GroupParametersTemplate = new DAGroupParameters(DefaultGroupParametersTemplate);
    }

    /// <summary>
    /// Resets the <see cref="NodeDescriptorTemplate"/> property to its default value.
    /// </summary>
    protected void ResetNodeDescriptorTemplate()
    {
        NodeDescriptorTemplate = new DANodeDescriptor(DefaultNodeDescriptorTemplate);
    }

    /// <summary>
    /// Resets the <see cref="PropertyDescriptorTemplate"/> property to its default value.
    /// </summary>
    protected void ResetPropertyDescriptorTemplate()
    {
        PropertyDescriptorTemplate = new DAPropertyDescriptor(DefaultPropertyDescriptorTemplate);
    }

    /// <summary>
    /// Resets the <see cref="ReadParametersTemplate"/> property to its default value.
    /// </summary>
    protected void ResetReadParametersTemplate()
    {
        ReadParametersTemplate = new DAReadParameters(DefaultReadParametersTemplate);
    }

    /// <summary>
    /// Decides whether to serialize the <see cref="GroupParametersTemplate"/> property.
    /// </summary>
    protected bool ShouldSerializeGroupParametersTemplate()
    {
        // The template is serialized only when it differs from the default, as decided by the
        // type's own comparison. Otherwise a reset template produces no designer code.
        return GroupParametersTemplate != DefaultGroupParametersTemplate;
    }

    /// <summary>
    /// Decides whether to serialize the <see cref="NodeDescriptorTemplate"/> property.
    /// </summary>
    protected bool ShouldSerializeNodeDescriptorTemplate()
    {
        return NodeDescriptorTemplate != DefaultNodeDescriptorTemplate;
    }

    /// <summary>
    /// Decides whether to serialize the <see cref="PropertyDescriptorTemplate"/> property.
    /// </summary>
    protected bool ShouldSerializePropertyDescriptorTemplate()
    {
        return PropertyDescriptorTemplate != DefaultPropertyDescriptorTemplate;
    }

    /// <summary>
    /// Decides whether to serialize the <see cref="ReadParametersTemplate"/> property.
    /// </summary>
    protected bool ShouldSerializeReadParametersTemplate()
    {
        return ReadParametersTemplate != DefaultReadParametersTemplate;
    }

    /// <summary>
    /// Helper method, creates a new item binding based on the templates.
    /// </summary>
    [NotNull, SuppressMessage("Microsoft.Reliability", "CA2000")]
    private DAItemBinding CreateItemBinding()
    {
        Contract.Ensures(Contract.Result<DAItemBinding>() != null);
        // Each part is a new instance built from its template, so the binding does not hold the
        // template objects themselves. The item descriptor is built from the node descriptor
        // template.
        return new DAItemBinding(new ServerDescriptor(ServerDescriptorTemplate),
            new DAItemDescriptor(NodeDescriptorTemplate), new DAGroupParameters(GroupParametersTemplate),
            new DAReadParameters(ReadParametersTemplate));
    }

    /// <summary>
    /// Helper method, creates a new property binding based on the templates.
    /// </summary>
    [NotNull, SuppressMessage("Microsoft.Reliability", "CA2000")]
    private DAPropertyBinding CreatePropertyBinding()
    {
        Contract.Ensures(Contract.Result<DAPropertyBinding>() != null);
        // Property bindings take no group or read parameters, only the server, node and property
        // descriptors.
        return new DAPropertyBinding(new ServerDescriptor(ServerDescriptorTemplate),
            new DANodeDescriptor(NodeDescriptorTemplate),
            new DAPropertyDescriptor(PropertyDescriptorTemplate));
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Owned child components are disposed only on an explicit Dispose, not from a finalizer;
        // the base is always called afterwards.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Windows Forms Designer support - do not modify the contents of this method.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    #endregion

    #region Private instance Fields

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private readonly Collection<DABindingGroup> _bindingGroups = new Collection<DABindingGroup>();

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [CanBeNull]
    private EasyDAClient _client;

    /// <summary>
    /// The mapper is excluded from binary serialization.
    /// </summary>
    [NonSerialized]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [NotNull]
    private readonly DAClientMapper _mapper = new DAClientMapper { OptionName = "LiveBinding" };

    /// <summary>
    /// These hold the mapper's rate and deadband between OnOnlineChanging and OnOnlineChanged.
    /// </summary>
    private int _saveFastestUpdateRate;
    private float _saveLowestPercentDeadband;
    [CanBeNull]
    private IContainer components;

    private DAGroupParameters _groupParametersTemplate;
    private DANodeDescriptor _nodeDescriptorTemplate;
    private DAPropertyDescriptor _propertyDescriptorTemplate;
    private DAReadParameters _readParametersTemplate;

    #endregion

    #region Private class fields

    /// <summary>
    /// Default group parameters request an update rate of 1000 ms.
    /// </summary>
    [NotNull]
    private static readonly DAGroupParameters DefaultGroupParametersTemplate = new DAGroupParameters(DefaultTemplateRequestedUpdateRate);

    [NotNull]
    private static readonly DANodeDescriptor DefaultNodeDescriptorTemplate = DANodeDescriptor.Null;

    [NotNull]
    private static readonly DAPropertyDescriptor DefaultPropertyDescriptorTemplate = DAPropertyDescriptor.Null;

    [NotNull]
    private static readonly DAReadParameters DefaultReadParametersTemplate = DAReadParameters.Default;

    #endregion

    #region Template properties

    /// <summary>
    /// <para>Template for OPC group parameters in newly added bindings.</para>
    /// </summary>
    [Category("Templates")]
    [Description("Template for OPC group parameters in newly added bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public DAGroupParameters GroupParametersTemplate
    {
        get { return _groupParametersTemplate; }
        set
        {
            // Templates must never be null, because CreateItemBinding and CreatePropertyBinding
            // build new instances from them.
            Contract.Requires(value != null);
            _groupParametersTemplate = value;
        }
    }

    /// <summary>
    /// <para>Template for OPC node descriptor in newly added bindings.</para>
    /// </summary>
    [Category("Templates")]
    [Description("Template for OPC node descriptor in newly added bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public DANodeDescriptor NodeDescriptorTemplate
    {
        get { return _nodeDescriptorTemplate; }
        set
        {
            Contract.Requires(value != null);
            _nodeDescriptorTemplate = value;
        }
    }

    /// <summary>
    /// <para>Template for OPC property descriptor in newly added bindings.</para>
    /// </summary>
    [Category("Templates")]
    [Description("Template for OPC property descriptor in newly added bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public DAPropertyDescriptor PropertyDescriptorTemplate
    {
        get { return _propertyDescriptorTemplate; }
        set
        {
            Contract.Requires(value != null);
            _propertyDescriptorTemplate = value;
        }
    }

    /// <summary>
    /// <para>Template for OPC read parameters in newly added bindings.</para>
    /// </summary>
    [Category("Templates")]
    [Description("Template for OPC read parameters in newly added bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public DAReadParameters ReadParametersTemplate
    {
        get { return _readParametersTemplate; }
        set
        {
            Contract.Requires(value != null);
            _readParametersTemplate = value;
        }
    }

    #endregion

    #region Other public properties

    /// <summary>
    /// <para>A collection of binding groups that define common properties for similar bindings.</para>
    /// </summary>
    [Description("A collection of binding groups that define common properties for similar bindings.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public Collection<DABindingGroup> BindingGroups { get { return _bindingGroups; } }

    /// <summary>
    /// <para>The EasyDAClient component to use with this binder. A default client component will be used if none specified.</para>
    /// </summary>
    [Description("The EasyDAClient component to use with this binder. A default client component will be used if none specified.")]
    [CanBeNull]
    [DefaultValue(null)]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EasyDAClient")]
    [TypeConverter(typeof(ReferenceConverter))]
    public EasyDAClient Client
    {
        get { return _client; }
        set
        {
            // Assigning the same client is always allowed. Switching to another client is only
            // allowed while the mapper has no subscribed items.
            Contract.Requires((value == Client) || (Mapper.SubscribedItemCount == 0));

            // Assigning the same reference does nothing, so the mapper is not handed its client
            // again.
            if (value == _client)
                return;
            _client = value;
            // A null client falls back to the mapper's default client, but the field stays null,
            // so the getter still returns null and DefaultValue(null) stays accurate.
            EasyDAClient effectiveClient = _client ?? DAClientMapper.DefaultClient;
            Mapper.Client = effectiveClient;
        }
    }

    /// <summary>
    /// <para>Fastest update rate used when the design is made online.</para>
    /// </summary>
    [Category("Design")]
    [Description("Fastest update rate used when the design is made online.")]
    [DefaultValue(DefaultDesignFastestUpdateRate)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    public int DesignFastestUpdateRate
    { get; set; }

    /// <summary>
    /// <para>Lowest percent deadband used when the design is made online.</para>
    /// </summary>
    [Category("Design")]
    [Description("Lowest percent deadband used when the design is made online.")]
    [DefaultValue(DefaultDesignLowestPercentDeadband)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public float DesignLowestPercentDeadband
    { get; set; }

    /// <summary>
    /// <para>The binding group used with bindings that have no binding group specified.</para>
    /// </summary>
    [Description("The binding group used with bindings that have no binding group specified.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public new DABindingGroup DefaultBindingGroup
    { get { return (DABindingGroup)base.DefaultBindingGroup; } }

    #endregion
}
