using System;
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
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// OBSOLETE: A binder for OPC Unified Architecture (OPC-UA) specifications.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.UABinderToolboxItem, BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("OBSOLETE: A binder for OPC Unified Architecture (OPC-UA) specifications.")]
    [DesignableAttribute]
    [Designer("BriviNex.EasyOpc.UA.Design.UABinderDesigner, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [DesignerCategory("Component")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxBitmap(typeof(UABinder))]
    public class UABinder : MappingBinder, ISupportInitialize
    {
        // === Defaults Section ==================================================================================

        [NotNull]
        private static readonly UAEndpointDescriptor DefaultEndpointDescriptorTemplate = new UAEndpointDescriptor();

        /// <summary>
        /// 1000 matches DefaultTemplateSamplingInterval; keep the two in step if either changes.
        /// </summary>
        [NotNull]
        private static readonly UAMonitoringParameters DefaultMonitoringParametersTemplate = new UAMonitoringParameters(1000);

        [NotNull]
        private static readonly UANodeDescriptor DefaultNodeDescriptorTemplate = UANodeDescriptor.Null;

        [NotNull]
        private static readonly UAReadParameters DefaultReadParametersTemplate = UAReadParameters.Default;

        [NotNull]
        private static readonly UASubscriptionParameters DefaultSubscriptionParametersTemplate =
            UASubscriptionParameters.Default;

        /// <summary>
        /// Default value of the <see cref="DesignFastestSamplingInterval" /> property in this component.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int DefaultDesignFastestSamplingInterval = 1000;

        /// <summary>
        /// Default sampling interval in the monitoring parameters template of this component.
        /// </summary>
        public const int DefaultTemplateSamplingInterval = 1000;


        // === Expanded Initialization Section ===================================================================

        /// <summary>
        /// Initializes a new instance of the <see cref="UABinder"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UABinder()
        {
            Construct();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UABinder"/> class.
        /// </summary>
        /// <param name="container">The <see cref="IContainer" /> that contains this instance.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public UABinder([NotNull] IContainer container)
            : base(container)
        {
            // The base constructor runs before this check, so a null container reaches the base
            // before the contract fires.
            Contract.Requires<ArgumentNullException>(container != null, "container");
            // Both constructors end in Construct, which resets every template and hooks the
            // mapper's failure event; the base Construct runs first inside it.
            Construct();
        }


        // === Core Section ======================================================================================

        /// <summary>
        /// The EasyUAClient component to use with this binder. A default client component will be used if none
        /// specified.
        /// </summary>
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
                return m_Client;
            }
            set
            {
                // The client can only be swapped while no monitored items are subscribed;
                // assigning the same client is always allowed, even with live subscriptions.
                Contract.Requires(value == Client || (Mapper.SubscribedMonitoredItemCount == 0));
                // Assigning the current client again returns early and leaves the mapper
                // untouched.
                if (value == m_Client)
                    return;
                // ReSharper disable ConditionIsAlwaysTrueOrFalse - because Contract analyzers do not understand the Contract.Requires() immediately above
                m_Client = value;
                // A null client is stored as null, so Client reads back null, while the mapper is
                // given the shared default client instead.
                var newClient = m_Client ?? UAClientMapper.DefaultClient;
                Mapper.Client = newClient;
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
            }
        }


        /// <summary>
        /// The client mapper used by this binder.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Category("Misc")]
        [Description("The client mapper used by this binder.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAClientMapper Mapper
        {
            get
            {
                return m_Mapper;
            }
        }


        // === Templates Section =================================================================================

        /// <summary>
        /// Template for OPC endpoint descriptor in newly added bindings.
        /// </summary>
        [DefaultValue(typeof(UAEndpointDescriptor), "")]
        [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
        [Category("Templates")]
        [Description("Template for OPC endpoint descriptor in newly added bindings.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAEndpointDescriptor EndpointDescriptorTemplate
        {
            get
            {
                return m_EndpointDescriptorTemplate;
            }
            set
            {
                Contract.Requires(value != null);
                m_EndpointDescriptorTemplate = value;
            }
        }


        /// <summary>
        /// Template for OPC-UA node descriptor in newly added bindings.
        /// </summary>
        [Category("Templates")]
        [Description("Template for OPC-UA node descriptor in newly added bindings.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeDescriptor NodeDescriptorTemplate
        {
            get
            {
                return m_NodeDescriptorTemplate;
            }
            set
            {
                Contract.Requires(value != null);
                m_NodeDescriptorTemplate = value;
            }
        }


        /// <summary>
        /// Template for OPC-UA monitoring parameters in newly added bindings.
        /// </summary>
        [Category("Templates")]
        [Description("Template for OPC-UA monitoring parameters in newly added bindings.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAMonitoringParameters MonitoringParametersTemplate
        {
            get
            {
                return m_MonitoringParametersTemplate;
            }
            set
            {
                Contract.Requires(value != null);
                m_MonitoringParametersTemplate = value;
            }
        }


        /// <summary>
        /// Template for OPC-UA read parameters in newly added bindings.
        /// </summary>
        [Category("Templates")]
        [Description("Template for OPC-UA read parameters in newly added bindings.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAReadParameters ReadParametersTemplate
        {
            get
            {
                return m_ReadParametersTemplate;
            }
            set
            {
                Contract.Requires(value != null);
                m_ReadParametersTemplate = value;
            }
        }


        /// <summary>
        /// Template for OPC-UA subscription parameters in newly added bindings.
        /// </summary>
        [Category("Templates")]
        [Description("Template for OPC-UA subscription parameters in newly added bindings.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UASubscriptionParameters SubscriptionParametersTemplate
        {
            get
            {
                return m_SubscriptionParametersTemplate;
            }
            set
            {
                Contract.Requires(value != null);
                m_SubscriptionParametersTemplate = value;
            }
        }


        // === Extra Section =====================================================================================

        /// <summary>
        /// Fastest sampling interval used when the design is made online.
        /// </summary>
        [DefaultValue(DefaultDesignFastestSamplingInterval)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Category("Design")]
        [Description("Fastest sampling interval used when the design is made online.")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, " +
            "BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int DesignFastestSamplingInterval
        {
            get;
            set;
        }


        /// <summary>
        /// No setter: callers change the contents, never the collection itself, because the base
        /// class holds this same instance.
        /// </summary>
        [Description("A collection of binding groups that define common properties for similar bindings.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        // ReSharper disable once ConvertToAutoProperty - Because we do not want to assign to the collection by a property
        public Collection<UABindingGroup> BindingGroups
        {
            get
            {
                return m_BindingGroups;
            }
        }


        /// <summary>
        /// The binding group used with bindings that have no binding group specified.
        /// </summary>
        [Description("The binding group used with bindings that have no binding group specified.")]
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new UABindingGroup DefaultBindingGroup
        {
            get
            {
                return (UABindingGroup)base.DefaultBindingGroup;
            }
        }


        /// <summary>
        /// Executes the data read action on the client, for all bindings in all binding groups.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of read values.
        /// </exception>
        public void Read()
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Read_NotOnline);
            m_Mapper.Read();
        }


        /// <summary>
        /// Executes the data read action on the client, for all bindings in the specified binding group.
        /// </summary>
        /// <param name="bindingGroup">A <see cref="AbstractBindingGroup" /> identifying
        /// binding group which contains bindings that are subject to the operation.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// This method is being executed in offline state.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of read values.
        /// </exception>
        public void Read([CanBeNull] UABindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Read_NotOnline);
            // A null group is wrapped into a one-element array and passed on; how that is treated
            // is left to GetMappingsForGroups.
            m_Mapper.Read(GetMappingsForGroups<UAMapping, UABindingGroup>(new[] { bindingGroup }));
        }

        /// <summary>
        /// Executes the data read action on the client, for all bindings in the specified binding groups.
        /// </summary>
        /// <param name="bindingGroups">A <see cref="Collection{AbstractBindingGroup}" /> identifying
        ///  the binding groups which contain bindings that are subject to the operation.</param>
        /// <exception cref="InvalidOperationException">
        /// This method is being executed in offline state.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of read values.
        /// </exception>
        public void Read([NotNull] IEnumerable<UABindingGroup> bindingGroups)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Read_NotOnline);
            // An empty sequence passes this check and yields an empty mapping set for the read.
            Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
            m_Mapper.Read(GetMappingsForGroups<UAMapping, UABindingGroup>(bindingGroups));
        }


        /// <summary>
        /// Sets the subscribed state of the monitored items on the client, for all bindings in all binding groups.
        /// </summary>
        /// <param name="active">The desired subscribed state.</param>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of subscribe values.
        /// </exception>
        public void Subscribe(bool active)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Subscribe_NotOnline);
            m_Mapper.Subscribe(active);
        }


        /// <summary>
        /// Sets the subscribed state of the monitored items on the client for all bindings in the specified binding group.
        /// </summary>
        /// <param name="active">The desired subscribed state.</param>
        /// <param name="bindingGroup">A <see cref="UABindingGroup" /> identifying
        /// binding group which contains bindings that are subject to the operation.</param>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of subscribe values.
        /// </exception>
        public void Subscribe(bool active, [CanBeNull] UABindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Subscribe_NotOnline);
            m_Mapper.Subscribe(active, GetMappingsForGroups<UAMapping, UABindingGroup>(new[] { bindingGroup }));
        }


        /// <summary>
        /// Sets the subscribed state of the monitored items on the client for all bindings in the specified binding groups.
        /// </summary>
        /// <param name="active">The desired subscribed state.</param>
        /// <param name="bindingGroups">A <see cref="Collection{UABindingGroup}" /> identifying
        ///  the binding groups which contain bindings that are subject to the operation.</param>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of subscribe values.
        /// </exception>
        public void Subscribe(bool active, [NotNull] IEnumerable<UABindingGroup> bindingGroups)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Subscribe_NotOnline);
            Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
            m_Mapper.Subscribe(active, GetMappingsForGroups<UAMapping, UABindingGroup>(bindingGroups));
        }

        /// <summary>
        /// Executes the data write action on the client, for all bindings in all binding groups.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of values to write.
        /// </exception>
        public void Write()
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Write_NotOnline);
            m_Mapper.Write();
        }


        /// <summary>
        /// Executes the data write action on the client, for all bindings in the specified binding group.
        /// </summary>
        /// <param name="bindingGroup">A <see cref="UABindingGroup" /> identifying
        /// binding group which contains bindings that are subject to the operation.
        /// </param>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of values to write.
        /// </exception>
        public void Write([CanBeNull] UABindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Write_NotOnline);
            m_Mapper.Write(GetMappingsForGroups<UAMapping, UABindingGroup>(new[] { bindingGroup }));
        }


        /// <summary>
        /// Executes the data write action on the client, for all bindings in specified binding groups.
        /// </summary>
        /// <param name="bindingGroups">A <see cref="Collection{UABindingGroup}" /> identifying
        ///  the binding groups which contain bindings that are subject to the operation.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// This method is being executed in offline state.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The number of bindings does not match the number of values to write.
        /// </exception>
        public void Write([NotNull] IEnumerable<UABindingGroup> bindingGroups)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.UABinder_Write_NotOnline);
            Contract.Requires<ArgumentNullException>(bindingGroups != null, "bindingGroups");
            m_Mapper.Write(GetMappingsForGroups<UAMapping, UABindingGroup>(bindingGroups));
        }


        /// <summary>
        /// Associates the specified <see cref="BindingBase" />-derived object with this component.
        /// </summary>
        /// <param name="binding">The binding to be bound.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="binding" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The <paramref name="binding" /> is of invalid type.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void Bind([NotNull] IAbstractBinding binding)
        {
            Contract.Requires<ArgumentNullException>(binding != null, "binding");
            // Only UADataBinding is accepted; any other binding type raises ArgumentException
            // naming the actual type.
            var typedBinding = binding as UADataBinding;
            if (typedBinding != null)
            {
                AttachBinding(typedBinding);
            }
            else
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, Resource1.UABinder_Bind_InvalidBindingType,
                        binding.GetType()),
                    "binding");
            }
        }


        /// <summary>
        /// Creates an instance of binding of the specified type.
        /// </summary>
        /// <param name="bindingType">The type of binding to create.</param>
        /// <exception cref="ArgumentException">
        /// There was problem in constructing an object of type <paramref name="bindingType" />.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="bindingType" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The <paramref name="bindingType" /> is of invalid type.
        /// </exception>
        [NotNull]
        public override IAbstractBinding CreateBinding([NotNull] Type bindingType)
        {
            Contract.Requires<ArgumentNullException>(bindingType != null, "bindingType");
            // Exact type comparison, so a type derived from UADataBinding is rejected here.
            if (bindingType == typeof(UADataBinding))
            {
                return CreateDataBinding();
            }
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.UABinder_CreateBinding_InvalidBindingType,
                    bindingType),
                "bindingType");
        }


        /// <summary>
        /// Returns an enumeration of the types of the bindings that are supported by this component.
        /// </summary>
        [NotNull]
        public override IEnumerable<Type> GetBindingTypes()
        {
            // Must stay in step with CreateBinding and Bind, which accept only this type.
            return new[] { typeof(UADataBinding) };
        }


        /// <summary>
        /// Prepares the control to be initialized. Begins the initialization of a UABinder control
        /// that is used on a form or by another component. The initialization occurs at runtime.
        /// </summary>
        public void BeginInit()
        {
            // Resets all five templates to fresh copies of the defaults before the designer
            // applies serialized values, so properties not written by the serializer keep their
            // defaults.
            ResetEndpointDescriptorTemplate();
            ResetMonitoringParametersTemplate();
            ResetNodeDescriptorTemplate();
            ResetReadParametersTemplate();
            ResetSubscriptionParametersTemplate();
        }


        /// <summary>
        /// Signals the control that initialization is complete.
        /// </summary>
        public void EndInit()
        {
            // Nothing to do here.
        }

        /// <summary>
        /// Constructs the content of this object.
        /// </summary>
        protected override void Construct()
        {
            base.Construct();

            // Must run before anything touches components; Dispose relies on this container.
            InitializeComponent();

            // Initialize other fields
            DesignFastestSamplingInterval = DefaultDesignFastestSamplingInterval;

            // Hook-up event handlers
            Mapper.UpdateFailure += MapperOnUpdateFailure;

            // Set the [otherwise non-] default values
            ResetEndpointDescriptorTemplate();
            // Each reset assigns a new copy, so later edits to the template never change the
            // shared static default.
            ResetMonitoringParametersTemplate();
            ResetNodeDescriptorTemplate();
            ResetReadParametersTemplate();
            ResetSubscriptionParametersTemplate();
        }


        /// <summary>
        /// Creates the binding groups.
        /// </summary>
        [NotNull]
        protected override IEnumerable<AbstractBindingGroup> CreateBindingGroups()
        {
            // Returns the live collection, so groups added to BindingGroups later are seen by the
            // base class too.
            return m_BindingGroups;
        }


        /// <summary>
        /// Creates the default binding group.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        protected override AbstractBindingGroup CreateDefaultBindingGroup()
        {
            // All the error checking done by this binder object itself, or BindingGroup constructor
            return new UABindingGroup();
        }


        /// <summary>
        /// This method creates the mapper.
        /// </summary>
        [NotNull]
        protected override AbstractMapper CreateMapper()
        {
            // Returns the existing field rather than a new mapper, so the base class and the
            // Mapper property share one instance.
            return m_Mapper;
        }


        /// <summary>
        /// Releases the unmanaged resources used by the component, and optionally releases the
        /// managed resources.
        /// </summary>
        /// <param name="disposing"> true to release both managed and unmanaged resources; false to release only
        /// unmanaged resources. </param>
        protected override void Dispose(bool disposing)
        {
            // Guards so a second Dispose does not dispose the container and mapper again; the base
            // Dispose is still called every time.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    // The binder owns the mapper and disposes it; a disposed binder must not be
                    // reused.
                    if (m_Mapper != null)
                    {
                        m_Mapper.Dispose();
                    }
                }
                m_Disposed = true;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Invoked after <see cref="AbstractBinder.Online" /> property changed.
        /// </summary>
        /// <param name="newValue">New value of the property.</param>
        /// <remarks>
        /// Override or add <see cref="EventHandler" /> to <see cref="OnlineChanged" /> in order to capture the event.
        /// </remarks>
        protected override void OnOnlineChanged(bool newValue)
        {
            base.OnOnlineChanged(newValue);

            // Restores the interval saved in OnOnlineChanging after the switch; this relies on
            // OnOnlineChanging having run first for the same change, otherwise the saved value is
            // 0.
            if (DesignMode)
                Mapper.FastestSamplingInterval = m_SaveFastestSamplingInterval;
        }


        /// <summary>
        /// Invoked before the <see cref="AbstractBinder.Online" /> property is actually changed.
        /// </summary>
        /// <param name="newValue">New value of the property.</param>
        /// <remarks>
        /// Override or add <see cref="EventHandler" /> to <see cref="OnlineChanging" /> in order to capture the event.
        /// </remarks>
        protected override void OnOnlineChanging(bool newValue)
        {
            // In design mode the mapper's current interval is saved and replaced by the design
            // interval before the base switches online state, so items created on going online use
            // the design interval.
            if (DesignMode)
            {
                m_SaveFastestSamplingInterval = Mapper.FastestSamplingInterval;
                Mapper.FastestSamplingInterval = DesignFastestSamplingInterval;
            }

            base.OnOnlineChanging(newValue);
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
            MessageId = "TurnOff")]
        protected bool ShouldSerializeBindingGroups()
        {
            // An empty collection is left out of the designer output.
            return (BindingGroups.Count > 0);
        }


        /// <summary>
        /// Resets the EndpointDescriptorTemplate property to the default state.
        /// </summary>
        protected void ResetEndpointDescriptorTemplate()
        {
            // Copies the static default so the template and the default are distinct objects;
            // ShouldSerialize compares them with the != operator, so whether a fresh copy counts
            // as different depends on how that operator is defined for the type.
            EndpointDescriptorTemplate = new UAEndpointDescriptor(DefaultEndpointDescriptorTemplate);
        }


        /// <summary>
        /// Resets the MonitoringParametersTemplate property to the default state.
        /// </summary>
        protected void ResetMonitoringParametersTemplate()
        {
            MonitoringParametersTemplate =
                new UAMonitoringParameters(DefaultMonitoringParametersTemplate);
        }


        /// <summary>
        /// Resets the NodeDescriptorTemplate property to the default state.
        /// </summary>
        protected void ResetNodeDescriptorTemplate()
        {
            NodeDescriptorTemplate = new UANodeDescriptor(DefaultNodeDescriptorTemplate);
        }


        /// <summary>
        /// Resets the ReadParametersTemplate property to the default state.
        /// </summary>
        protected void ResetReadParametersTemplate()
        {
            ReadParametersTemplate = new UAReadParameters(DefaultReadParametersTemplate);
        }


        /// <summary>
        /// Resets the SubscriptionParametersTemplate property to the default state.
        /// </summary>
        protected void ResetSubscriptionParametersTemplate()
        {
            SubscriptionParametersTemplate = new UASubscriptionParameters(DefaultSubscriptionParametersTemplate);
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
            MessageId = "TurnOff")]
        protected new bool ShouldSerializeDefaultBindingGroup()
        {
            return base.ShouldSerializeDefaultBindingGroup();
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        protected bool ShouldSerializeEndpointDescriptorTemplate()
        {
            // Returns true for any template the != operator deems unequal to the shared default;
            // this drives whether the designer writes the property.
            return EndpointDescriptorTemplate != DefaultEndpointDescriptorTemplate;
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        protected bool ShouldSerializeMonitoringParametersTemplate()
        {
            return MonitoringParametersTemplate != DefaultMonitoringParametersTemplate;
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        protected bool ShouldSerializeNodeDescriptorTemplate()
        {
            return NodeDescriptorTemplate != DefaultNodeDescriptorTemplate;
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        protected bool ShouldSerializeReadParametersTemplate()
        {
            return ReadParametersTemplate != DefaultReadParametersTemplate;
        }


        /// <summary>
        /// Determines whether the persistence mechanism should persist a certain property.
        /// This method is normally called by persistence mechanism (the "serializer"),
        /// and not by application code.
        /// </summary>
        /// <remarks>
        /// The name is intentionally different (without the "Should") because it reads better when
        /// the methods are called from the serialization code.
        /// </remarks>
        protected bool ShouldSerializeSubscriptionParametersTemplate()
        {
            return SubscriptionParametersTemplate != DefaultSubscriptionParametersTemplate;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [NotNull]
        private UADataBinding CreateDataBinding()
        {
            // All the error checking done in UADataBinding constructor
            return new UADataBinding(
                new UAEndpointDescriptor(EndpointDescriptorTemplate),
                new UANodeDescriptor(NodeDescriptorTemplate),
                new UAMonitoringParameters(MonitoringParametersTemplate),
                new UASubscriptionParameters(SubscriptionParametersTemplate),
                new UAReadParameters(ReadParametersTemplate)
                );
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

#pragma warning disable 0169        // Field is never used
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private EasyUAClient m_Client;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Collection<UABindingGroup> m_BindingGroups = new Collection<UABindingGroup>();

        private bool m_Disposed;
        private int m_SaveFastestSamplingInterval;

        [CanBeNull]
        private IContainer components;

        /// <summary>
        /// Not serialized, so a deserialized binder gets its mapper only from the field
        /// initializer, not from the stream.
        /// </summary>
        [NonSerialized]
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly UAClientMapper m_Mapper =
            new UAClientMapper
            {
                OptionName = "LiveBinding",
            };

        private UAEndpointDescriptor m_EndpointDescriptorTemplate;

        private UAMonitoringParameters m_MonitoringParametersTemplate;

        private UANodeDescriptor m_NodeDescriptorTemplate;

        private UAReadParameters m_ReadParametersTemplate;

        private UASubscriptionParameters m_SubscriptionParametersTemplate;
#pragma warning restore 0169        // Field is never used
    }
}
