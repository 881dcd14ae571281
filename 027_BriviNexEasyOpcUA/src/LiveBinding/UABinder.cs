using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// <strong>OBSOLETE</strong>: A designable component that provides object-to-object binding
    /// for OPC-UA servers.
    /// </summary>
    /// <seealso cref="BriviNex.BaseLib.LiveMapping.MappingBinder" />
    // Annotations
    [Description("OBSOLETE: A binder for OPC Unified Architecture (OPC-UA) specifications.")]
    [Designer("BriviNex.EasyOpc.UA.Design.UABinderDesigner, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.UABinderToolboxItem, BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxBitmap(typeof(UABinder))]
    [DesignerCategory("Component")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [Designable]
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    public class UABinder : MappingBinder, ISupportInitialize
    {
        /// <summary>
        /// Invariant properties of the object.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // The static default templates are what the Reset methods build from, so a null here
            // would break every binder's reset.
            Contract.Invariant(DefaultEndpointDescriptorTemplate != null);
            Contract.Invariant(DefaultMonitoringParametersTemplate != null);
            Contract.Invariant(DefaultNodeDescriptorTemplate != null);
            Contract.Invariant(DefaultReadParametersTemplate != null);
            Contract.Invariant(DefaultSubscriptionParametersTemplate != null);
        }

        #region Public Constants

        /// <summary>
        /// Default fastest sampling interval to use when the design is made online.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        // ReSharper disable once MemberCanBePrivate.Global
        public const int DefaultDesignFastestSamplingInterval = 1000;

        /// <summary>
        /// Default value for the TemplateSamplingInterval properties.
        /// </summary>
        public const int DefaultTemplateSamplingInterval = 1000;

        #endregion

        /// <summary>
        /// A collection of binding groups that define common properties for similar bindings.
        /// </summary>
        /// <seealso cref="BriviNex.BaseLib.LiveBinding.MappingBinder.BindingGroups" />
        [NotNull]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("A collection of binding groups that define common properties for similar bindings.")]
        public Collection<UABindingGroup> BindingGroups
        {
            get
            {
                // The contract promises callers a non-null collection, and the NotNull annotation
                // states the same for static analysis.
                ContractUtils.EnsuresNotNullResult<Collection<UABindingGroup>>();
                return default(Collection<UABindingGroup>);
            }
        }

        /// <summary>
        /// The client used by this binder.
        /// </summary>
        /// <remarks>
        /// If unspecified (is <b>null</b>, or not assigned at all), a default client component is used.
        /// </remarks>
        // Designer support
        [DefaultValue(null)]
        [TypeConverter(typeof(ReferenceConverter))]
        [CanBeNull]
        [Description("The EasyUAClient component to use with this binder. A default client component will be used if none specified.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_EasyUAClient")]
        public EasyUAClient Client
        {
            get
            {
                return _client;
            }
            set
            {
                // A different client may be assigned only while the mapper has no subscribed
                // monitored items. Assigning the current client again is always allowed, whatever
                // the subscription count.
                Contract.Requires(value == Client || Mapper.SubscribedMonitoredItemCount == 0);
            }
        }

        /// <summary>
        /// The binding group used with bindings that have no binding group specified.
        /// </summary>
        /// <seealso cref="BriviNex.BaseLib.LiveBinding.MappingBinder.DefaultBindingGroup" />
        [NotNull]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The binding group used with bindings that have no binding group specified.")]
        public UABindingGroup DefaultBindingGroup
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABindingGroup>();
                return default(UABindingGroup);
            }
        }

        /// <summary>
        /// Fastest sampling interval used when the design is made online.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        // Designer support
        [DefaultValue(DefaultDesignFastestSamplingInterval)]
        [Category("Design")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("Fastest sampling interval used when the design is made online.")]
        public int DesignFastestSamplingInterval
        {
            // The designer edits this with a non-zero milliseconds editor. It is consulted only in
            // design mode, when going online or offline.
            get;
            set;
        }

        /// <summary>
        /// Template for OPC endpoint descriptor in newly added bindings.
        /// </summary>
        [NotNull]
        [Category("Templates")]
        // Designer support
        [DefaultValue(typeof(UAEndpointDescriptor), "")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Template for OPC endpoint descriptor in newly added bindings.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
        public UAEndpointDescriptor EndpointDescriptorTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// The client mapper used by the binder.
        /// </summary>
        [NotNull]
        [Category("Misc")]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The client mapper used by this binder.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientMapper Mapper
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAClientMapper>();
                return default(UAClientMapper);
            }
        }

        /// <summary>
        /// Template for OPC-UA monitoring parameters in newly added bindings.
        /// </summary>
        [NotNull]
        [Category("Templates")]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Template for OPC-UA monitoring parameters in newly added bindings.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAMonitoringParameters MonitoringParametersTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Template for OPC-UA node descriptor in newly added bindings.
        /// </summary>
        [NotNull]
        [Category("Templates")]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Template for OPC-UA node descriptor in newly added bindings.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeDescriptor NodeDescriptorTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Template for OPC-UA read parameters in newly added bindings.
        /// </summary>
        [NotNull]
        [Category("Templates")]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Template for OPC-UA read parameters in newly added bindings.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAReadParameters ReadParametersTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Template for OPC-UA subscription parameters in newly added bindings.
        /// </summary>
        [NotNull]
        [Category("Templates")]
        // Designer support
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Template for OPC-UA subscription parameters in newly added bindings.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UASubscriptionParameters SubscriptionParametersTemplate
        {
            get;
            set;
        }

        #region Operations

        /// <summary>
        /// Synchronously reads the state of all subscription including their monitored items, 
        /// all bindings, calls associated event handlers, and updates all bound objects.
        /// </summary>
        public void Read()
        {
            // Every read, subscribe and write overload requires Online and throws
            // InvalidOperationException otherwise.
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Read_NotOnline);
        }

        /// <summary>
        /// Synchronously reads the state of subscription including their monitored items of given binding group and
        /// all bindings in that group, calls
        /// associated event handlers, and updates all bound objects.
        /// </summary>
        /// <param name="bindingGroup">The binding group to operate on. The default binding group
        /// is implied when the parameter is <b>null</b>.</param>
        public void Read([CanBeNull] UABindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Read_NotOnline);
        }

        /// <summary>
        /// Synchronously reads the state of subscription including their monitored items of given binding groups and
        /// all bindings in those groups, calls
        /// associated event handlers, and updates all bound objects.
        /// </summary>
        /// <param name="bindingGroups">The binding group to operate on.</param>
        public void Read([NotNull] IEnumerable<UABindingGroup> bindingGroups)
        {
            // When both rules fail, the null argument is reported first. Write checks them in the
            // opposite order, so an offline call with null there throws InvalidOperationException.
            ContractUtils.RequiresNotNull(bindingGroups, nameof(bindingGroups));
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Read_NotOnline);
        }

        /// <summary>
        /// Synchronously subscribes or unsubscribes all subscriptions and their monitored items, all bindings,
        /// calls associated event handlers, and updates all bound objects.
        /// </summary>
        /// <param name="active">Whether to subscribe (<b>true</b>) or unsubscribe (<b>false</b>).</param>
        public void Subscribe(bool active)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Subscribe_NotOnline);
        }

        /// <summary>
        /// Synchronously subscribes or unsubscribes all subscription and their monitored items
        /// of given binding group and
        /// all bindings in this group, calls associated event handlers,
        /// and updates all bound objects.
        /// </summary>
        /// <param name="active">Whether to subscribe (<b>true</b>) or unsubscribe (<b>false</b>).</param>
        /// <param name="bindingGroup">The binding group to operate on. The default binding group
        /// is implied when the parameter is <b>null</b>.</param>
        public void Subscribe(bool active, [CanBeNull] UABindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Subscribe_NotOnline);
        }

        /// <summary>
        /// Synchronously subscribes or unsubscribes all subscription and their monitored items of given binding groups and
        /// all bindings in those groups, calls associated event handlers,
        /// and updates all bound objects.
        /// </summary>
        /// <param name="active">Whether to subscribe (<b>true</b>) or unsubscribe (<b>false</b>).</param>
        /// <param name="bindingGroups">The binding groups to operate on.</param>
        public void Subscribe(bool active, [NotNull] IEnumerable<UABindingGroup> bindingGroups)
        {
            ContractUtils.RequiresNotNull(bindingGroups, nameof(bindingGroups));
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Subscribe_NotOnline);
        }

        /// <summary>
        /// Synchronously writes values to all nodes of all value bindings already on the server, calls
        /// associated event handlers, and updates all bound objects.
        /// </summary>
        public void Write()
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Write_NotOnline);
        }

        /// <summary>
        /// Synchronously writes values to all nodes of all value bindings in the given binding group already on the server,
        /// calls associated event handlers, and updates all bound objects.
        /// </summary>
        /// <param name="bindingGroup">The binding group to operate on. The default binding group is
        /// implied when the parameter is <b>null</b>.</param>
        public void Write([CanBeNull] UABindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Write_NotOnline);
        }

        /// <summary>
        /// Synchronously writes values to all nodes of all value bindings in the given binding groups already on the server,
        /// calls associated event handlers, and updates all bound objects.
        /// </summary>
        /// <param name="bindingGroups">The binding groups to operate on.</param>
        public void Write([NotNull] IEnumerable<UABindingGroup> bindingGroups)
        {
            // The online check comes first, so an offline call with a null argument throws
            // InvalidOperationException, not an argument exception.
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Write_NotOnline);
            ContractUtils.RequiresNotNull(bindingGroups, nameof(bindingGroups));
        }

        #endregion

        #region Element Operations

        /// <summary>
        /// Adds the specified binding.
        /// </summary>
        /// <remarks>
        /// Note that this method is not thread-safe. You need to manually synchronize this operation with all relevant threads.
        /// </remarks>
        /// <param name="binding">The binding to add.</param>
        /// <seealso cref="BriviNex.BaseLib.LiveBinding.MappingBinder.Bind(BriviNex.BaseLib.LiveBinding.IAbstractBinding)" />
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void Bind([NotNull] IAbstractBinding binding)
        {
            // Avoid junk binding types
            var dataBinding = binding as UADataBinding;
            // The check uses "as", so a type derived from UADataBinding is accepted here, although
            // CreateBinding accepts only the exact type.
            if (!(dataBinding == null))
            {
                AttachBinding(dataBinding);
                return;
            }

            // The message includes the runtime type of the rejected binding.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.UABinder_Bind_InvalidBindingType, binding.GetType()),
                nameof(binding));
        }

        /// <summary>
        /// Creates an instance of the specified binding type, adds it to this binder, and returns
        /// the instance to the caller.
        /// </summary>
        /// <param name="bindingType">Type of the binding instance that this method should create.</param>
        /// <returns>
        /// The resulting instance.
        /// </returns>
        [NotNull]
        public override IAbstractBinding CreateBinding([NotNull] Type bindingType)
        {
            // This is an exact type comparison: a subclass of UADataBinding is rejected with
            // ArgumentException rather than created.
            if (bindingType == typeof(UADataBinding))
            {
                return CreateDataBinding();
            }

            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.UABinder_CreateBinding_InvalidBindingType, bindingType),
                nameof(bindingType));
        }

        /// <summary>
        /// Gets all types valid for the <see cref="BriviNex.BaseLib.LiveBinding.MappingBinder.CreateBinding(System.Type)">CreateBinding</see> method.
        /// </summary>
        /// <returns>
        /// The list of types valid for the <see cref="BriviNex.BaseLib.LiveBinding.MappingBinder.CreateBinding(System.Type)">CreateBinding</see> method.
        /// </returns>
        [NotNull]
        public override IEnumerable<Type> GetBindingTypes()
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<Type>>();
            return default(IEnumerable<Type>);
        }

        /// <summary>
        /// Resets the values of all templates to their default values. Used by the serialization code.
        /// </summary>
        // See: http://msdn.microsoft.com/en-us/library/system.componentmodel.isupportinitialize.aspx
        public void BeginInit()
        {
            // These resets must run before the serializer assigns stored values. Templates equal
            // to the default are never written out (see the ShouldSerialize methods), so anything
            // not restored afterwards keeps the default set here instead of a value left from
            // earlier.
            ResetEndpointDescriptorTemplate();
            ResetMonitoringParametersTemplate();
            ResetNodeDescriptorTemplate();
            ResetReadParametersTemplate();
            ResetSubscriptionParametersTemplate();
        }

        /// <summary>
        /// Signals this component that the initialization phase has completed. Used by serialization code.
        /// </summary>
        public void EndInit()
        {
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs the object.
        /// </summary>
        /// <param name="container">The container.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABinder([NotNull] IContainer container) : base(container)
        {
            // The base constructor, and Construct through it, have already received the container
            // by the time this check runs.
            ContractUtils.RequiresNotNull(container, nameof(container));
        }

        /// <summary>
        /// Called from the base constructors.
        /// </summary>
        /// <remarks>
        /// Only essential functionality can go here. You must keep the code executed here
        /// as simple as possible, and only perform tasks that do not fail under any conditions.
        /// </remarks>
        protected override void Construct()
        {
            // Construct is called from the base constructors, before the body of this class's
            // constructor runs. Field initializers have already run by then, so _mapper and
            // _bindingGroups exist. The remarks above require this code never to fail.
            base.Construct();
            // The components container must exist before Dispose can release it. Creating it here,
            // early in Construct, keeps it non-null for any later failure path.
            InitializeComponent();

            // This value matches the DefaultValue attribute on DesignFastestSamplingInterval, so
            // the designer does not write it out when it is left unchanged.
            DesignFastestSamplingInterval = DefaultDesignFastestSamplingInterval;

            // The handler is attached once per instance, here. The mapper it is attached to is
            // disposed together with this binder in Dispose.
            Mapper.UpdateFailure += MapperOnUpdateFailure;

            // The templates start at the same values BeginInit restores, which keeps the non-null
            // invariants true from construction onwards.
            ResetEndpointDescriptorTemplate();
            ResetMonitoringParametersTemplate();
            ResetNodeDescriptorTemplate();
            ResetReadParametersTemplate();
            ResetSubscriptionParametersTemplate();
        }

        #endregion

        #region Private/Protected area

        /// <summary>
        /// Invariant properties of the object.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // _bindingGroups and _mapper are readonly fields set by initializers, so they stay
            // non-null for the object's lifetime. The template properties are kept non-null by the
            // Reset methods and by the InvalidValue rule that null assignments throw
            // ArgumentNullException.
            Contract.Invariant(!(_bindingGroups == null));
            Contract.Invariant(!(_mapper == null));
            Contract.Invariant(EndpointDescriptorTemplate != null);
            Contract.Invariant(MonitoringParametersTemplate != null);
            Contract.Invariant(NodeDescriptorTemplate != null);
            Contract.Invariant(ReadParametersTemplate != null);
            Contract.Invariant(SubscriptionParametersTemplate != null);
        }

        /// <summary>
        /// Called from the base class to create a collection of binding groups.
        /// </summary>
        /// <returns>
        /// The collection of binding groups.
        /// </returns>
        [NotNull]
        protected override IEnumerable<AbstractBindingGroup> CreateBindingGroups()
        {
            // The same collection instance is returned on every call. It was created by a field
            // initializer, so it already exists when the base constructor asks for it.
            return _bindingGroups;
        }

        /// <summary>
        /// Called from the base class to create a default binding group.
        /// </summary>
        /// <returns>
        /// The default binding group.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        protected override AbstractBindingGroup CreateDefaultBindingGroup()
        {
            ContractUtils.EnsuresNotNullResult<AbstractBindingGroup>();
            return default(AbstractBindingGroup);
        }

        /// <summary>
        /// When overridden in the derived class, called when <see cref="BriviNex.BaseLib.LiveBinding.MappingBinder.Mapper"/> property
        /// is referenced for the first time.
        /// </summary>
        /// <returns>
        /// The newly created mapper object.
        /// </returns>
        [NotNull]
        protected override AbstractMapper CreateMapper()
        {
            ContractUtils.EnsuresNotNullResult<AbstractMapper>();
            return default(AbstractMapper);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="T:System.ComponentModel.Component" />.
        /// </summary>
        /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources;
        /// <b>false</b> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated calls release the child components and the mapper only once.
            // base.Dispose still runs on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    // The binder creates and owns this mapper, so it is disposed here along with
                    // the container's components.
                    if (_mapper != null)
                    {
                        _mapper.Dispose();
                    }
                }
                _disposed = true;
            }

            // This runs outside the guard, so the base class gets every call and applies its own
            // handling of repeats.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called when <see cref="OnlineChanged"/> event is raised.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        protected override void OnOnlineChanged(bool newValue)
        {
            base.OnOnlineChanged(newValue);

            // In design mode, we need to restore the value of the FastestSamplingInterval property
            if (DesignMode)
            {
                // This puts back the value saved in OnOnlineChanging. It runs after
                // base.OnOnlineChanged, so the design interval is in effect for the whole
                // transition. The DesignMode check must match the one in OnOnlineChanging;
                // restoring without a prior save would write the field's initial 0 into the
                // mapper.
                _mapper.FastestSamplingInterval = _saveFastestSamplingInterval;
            }
        }

        /// <summary>
        /// Called when <see cref="OnlineChanging"/> event is raised.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        protected override void OnOnlineChanging(bool newValue)
        {
            // In design mode, we use the DesignFastestSamplingInterval property value instead of the design-time value
            // of the FastestSamplingInterval property, so that we do not barrage the servers with unnecessarily high frequency.
            // We also remember to restore the value in OnOnlineChanged.
            if (DesignMode)
            {
                _saveFastestSamplingInterval = _mapper.FastestSamplingInterval;
                // In design mode the server is polled at DesignFastestSamplingInterval instead of
                // the mapper's design-time value. Both the save and the override must happen
                // before base.OnOnlineChanging, so that the online transition already sees the
                // substituted value. For example, a design-time value of 100 ms runs at 1000 ms
                // while the transition is made, and 100 is put back afterwards.
                _mapper.FastestSamplingInterval = DesignFastestSamplingInterval;
            }

            base.OnOnlineChanging(newValue);
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.BindingGroups"/> property should be persisted.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected bool ShouldSerializeBindingGroups()
        {
            // An empty collection is not persisted, so a binder with no binding groups leaves no
            // entries in the serialized form.
            return (BindingGroups.Count != 0);
        }

        /// <summary>
        /// Called from the serialization support code to reset the EndpointDescriptorTemplate property to its default value.
        /// </summary>
        protected void ResetEndpointDescriptorTemplate()
        {
            // Each reset builds a new instance from the shared static default rather than storing
            // the static object itself. This lets one binder's template be edited without touching
            // the default that every binder shares.
            EndpointDescriptorTemplate = new UAEndpointDescriptor(DefaultEndpointDescriptorTemplate);
        }

        /// <summary>
        /// Called from the serialization support code to reset the MonitoringParametersTemplate property to its default value.
        /// </summary>
        protected void ResetMonitoringParametersTemplate()
        {
            MonitoringParametersTemplate = new UAMonitoringParameters(DefaultMonitoringParametersTemplate);
        }

        /// <summary>
        /// Called from the serialization support code to reset the NodeDescriptorTemplate property to its default value.
        /// </summary>
        protected void ResetNodeDescriptorTemplate()
        {
            NodeDescriptorTemplate = new UANodeDescriptor(DefaultNodeDescriptorTemplate);
        }

        /// <summary>
        /// Called from the serialization support code to reset the ReadParametersTemplate property to its default value.
        /// </summary>
        protected void ResetReadParametersTemplate()
        {
            ReadParametersTemplate = new UAReadParameters(DefaultReadParametersTemplate);
        }

        /// <summary>
        /// Called from the serialization support code to reset the SubscriptionParametersTemplate property to its default value.
        /// </summary>
        protected void ResetSubscriptionParametersTemplate()
        {
            SubscriptionParametersTemplate = new UASubscriptionParameters(DefaultSubscriptionParametersTemplate);
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.DefaultBindingGroup"/> property should be persisted.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected new bool ShouldSerializeDefaultBindingGroup()
        {
            // This hides the base method without changing its result, so the persistence rule for
            // the default group comes entirely from the base class.
            return base.ShouldSerializeDefaultBindingGroup();
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.EndpointDescriptorTemplate"/> property should be persisted.
        /// </summary>
        protected bool ShouldSerializeEndpointDescriptorTemplate()
        {
            // The template is persisted only when it differs from the static default under the
            // type's != operator. The result therefore depends on how that operator compares a
            // reset template with the default it was built from.
            return EndpointDescriptorTemplate != DefaultEndpointDescriptorTemplate;
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.MonitoringParametersTemplate"/> property should be persisted.
        /// </summary>
        protected bool ShouldSerializeMonitoringParametersTemplate()
        {
            return MonitoringParametersTemplate != DefaultMonitoringParametersTemplate;
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.NodeDescriptorTemplate"/> property should be persisted.
        /// </summary>
        protected bool ShouldSerializeNodeDescriptorTemplate()
        {
            return NodeDescriptorTemplate != DefaultNodeDescriptorTemplate;
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.ReadParametersTemplate"/> property should be persisted.
        /// </summary>
        protected bool ShouldSerializeReadParametersTemplate()
        {
            return ReadParametersTemplate != DefaultReadParametersTemplate;
        }

        /// <summary>
        /// Determines whether the <see cref="BriviNex.EasyOpc.UA.LiveBinding.UABinder.SubscriptionParametersTemplate"/> property should be persisted.
        /// </summary>
        protected bool ShouldSerializeSubscriptionParametersTemplate()
        {
            return SubscriptionParametersTemplate != DefaultSubscriptionParametersTemplate;
        }

        /// <summary>
        /// Instantiates a new data binding.
        /// </summary>
        /// <returns>The instantiated binding.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        private UADataBinding CreateDataBinding()
        {
            ContractUtils.EnsuresNotNullResult<UADataBinding>();
            return default(UADataBinding);
        }

        /// <summary>
        /// Initializes this component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// This holds a sampling interval of DefaultTemplateSamplingInterval, 1000. The static
        /// instance is shared by all binders and is only used as the source for per-instance
        /// copies.
        /// </summary>
        [NotNull] private static readonly UAMonitoringParameters DefaultMonitoringParametersTemplate
            = new UAMonitoringParameters(DefaultTemplateSamplingInterval);

        [NotNull] private static readonly UAEndpointDescriptor DefaultEndpointDescriptorTemplate
            = new UAEndpointDescriptor();

        /// <summary>
        /// A new binding's node template defaults to UANodeDescriptor.Null.
        /// </summary>
        [NotNull] private static readonly UANodeDescriptor DefaultNodeDescriptorTemplate = UANodeDescriptor.Null;

        [NotNull] private static readonly UAReadParameters DefaultReadParametersTemplate = UAReadParameters.Default;

        [NotNull] private static readonly UASubscriptionParameters DefaultSubscriptionParametersTemplate
            = UASubscriptionParameters.Default;

        #endregion

        #region Instance Data Members

        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyUAClient _client;

        /// <summary>
        /// This flag guards only the disposal of the child components and the mapper.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The readonly field keeps BindingGroups pointing at one collection for the binder's
        /// lifetime. Groups are added to it in place rather than by replacing it.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Collection<UABindingGroup> _bindingGroups = new Collection<UABindingGroup>();

        /// <summary>
        /// This is written only in OnOnlineChanging in design mode and read back in
        /// OnOnlineChanged. Outside that pair of calls it holds a stale value or 0.
        /// </summary>
        private int _saveFastestSamplingInterval;

        /// <summary>
        /// This field is excluded from serialization even though the class is marked Serializable.
        /// Its initializer runs before the base constructors, which is what lets Construct attach
        /// to the mapper's events.
        /// </summary>
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly UAClientMapper _mapper = new UAClientMapper()
        {
            OptionName = "LiveBinding"
        };

        /// <summary>
        /// This is created in InitializeComponent during Construct and disposed in Dispose when
        /// disposing is true.
        /// </summary>
        [CanBeNull] private IContainer components;

        #endregion
    }
}
