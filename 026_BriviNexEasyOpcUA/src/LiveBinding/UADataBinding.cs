using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    /// <summary>
    /// A (legacy) binding of a target property to an attribute of an OPC-UA node, made by the <see cref="UABinder"/>:
    /// its mapping in the binder's <see cref="UAClientMapper"/> reads, writes or subscribes the attribute.
    /// </summary>
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [TypeConverter(typeof(UADataBindingTypeConverter))]
    public class UADataBinding : UABinding
    {
        #region Object life cycle

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataBinding"/> class.
        /// </summary>
        public UADataBinding()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataBinding"/> class as a copy of another binding.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UADataBinding([NotNull] UADataBinding binding)
            : base(binding)
        {
            Contract.Requires<ArgumentNullException>(binding != null, "binding");

            NodeDescriptor = new UANodeDescriptor(binding.NodeDescriptor);
            AttributeId = binding.AttributeId;
            IndexRangeList = binding.IndexRangeList.Clone();
            MappingKind = binding.MappingKind;
            MappingOperations = binding.MappingOperations;
            MonitoringParameters = new UAMonitoringParameters(binding.MonitoringParameters);
            SubscriptionParameters = new UASubscriptionParameters(binding.SubscriptionParameters);
            ReadParameters = new UAReadParameters(binding.ReadParameters);
            ValueType = binding.ValueType;
            ReadEventSource = binding.ReadEventSource.Clone();
            WriteEventSource = binding.WriteEventSource.Clone();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataBinding"/> class, and adds it to the container.
        /// </summary>
        public UADataBinding([NotNull] IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataBinding"/> class with the node and the parameters of
        /// its operations.
        /// </summary>
        public UADataBinding([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor,
            [NotNull] UAMonitoringParameters monitoringParameters, [NotNull] UASubscriptionParameters subscriptionParameters,
            [NotNull] UAReadParameters readParameters)
            : base(endpointDescriptor)
        {
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(monitoringParameters != null, "monitoringParameters");
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

            NodeDescriptor = nodeDescriptor;
            MonitoringParameters = monitoringParameters;
            SubscriptionParameters = subscriptionParameters;
            ReadParameters = readParameters;
        }

        /// <summary>
        /// Every binding starts with its own default node, parameters and event sources.
        /// </summary>
        protected override void Construct()
        {
            base.Construct();
            NodeDescriptor = new UANodeDescriptor();
            AttributeId = UAAttributeId.Value;
            IndexRangeList = new UAIndexRangeList();
            MappingKind = UAClientDataMapping.DefaultKind;
            MappingOperations = UAClientDataMapping.DefaultOperations;
            MonitoringParameters = new UAMonitoringParameters();
            SubscriptionParameters = new UASubscriptionParameters();
            ReadParameters = new UAReadParameters();
            ReadEventSource = new EventSource();
            WriteEventSource = new EventSource();
        }

        #endregion

        #region Public properties - data source

        /// <summary>
        /// The descriptor of the OPC-UA node involved in the operation.
        /// </summary>
        [Category("Source")]
        [Description("The descriptor of the OPC-UA node involved in the operation.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UANodeDescriptor NodeDescriptor
        {
            get { return _nodeDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _nodeDescriptor = value;
            }
        }

        /// <summary>
        /// Attribute Id. Identifies an attribute of a node.
        /// </summary>
        [Category("Source")]
        [Description("Attribute Id. Identifies an attribute of a node.")]
        [DefaultValue(UAAttributeId.Value)]
        public UAAttributeId AttributeId { get; set; }

        /// <summary>
        /// List of index ranges for individual array dimensions.
        /// </summary>
        [Category("Source")]
        [Description("List of index ranges for individual array dimensions.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public UAIndexRangeList IndexRangeList
        {
            get { return _indexRangeList; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _indexRangeList = value;
            }
        }

        /// <summary>
        /// Contains monitoring parameters (such as the sampling interval, and optional data change filter).
        /// </summary>
        [Category("Source")]
        [Description("Contains monitoring parameters (such as the sampling interval, and optional data change filter).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [CanBeNull]
        public UAMonitoringParameters MonitoringParameters { get; set; }

        /// <summary>
        /// An object containing subscription parameters, such as the requested update rate.
        /// </summary>
        [Category("Source")]
        [Description("An object containing subscription parameters, such as the requested update rate.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [CanBeNull]
        public UASubscriptionParameters SubscriptionParameters { get; set; }

        /// <summary>
        /// The read parameters (such as data source or value age).
        /// </summary>
        [Category("Source")]
        [Description("The read parameters (such as data source or value age).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [CanBeNull]
        public UAReadParameters ReadParameters { get; set; }

        #endregion

        #region Public properties - mapping

        /// <summary>
        /// Which part of the operation's data or result the target receives (or gives, in a write).
        /// </summary>
        [Category("Binding")]
        [Description("Which part of the operation's data or result the target receives (or gives, in a write).")]
        [DefaultValue(UAClientDataMapping.DefaultKind)]
        public UADataMappingKind MappingKind { get; set; }

        /// <summary>
        /// The operations (read, write, subscribe) that the binding takes part in.
        /// </summary>
        [Category("Binding")]
        [Description("The operations (read, write, subscribe) that the binding takes part in.")]
        [DefaultValue(UAClientDataMapping.DefaultOperations)]
        public UADataMappingOperations MappingOperations { get; set; }

        /// <summary>
        /// The type of the attribute value; <c>null</c> for any type.
        /// </summary>
        [Category("Binding")]
        [Description("The type of the attribute value; none for any type.")]
        [DefaultValue(null)]
        [CanBeNull]
        public Type ValueType { get; set; }

        #endregion

        #region Public properties - event links

        /// <summary>
        /// Event triggered by this source executes <b>Read</b> on this binding.
        /// </summary>
        [Category("Event Links")]
        [Description("Event triggered by this source executes \"Read\" on this binding.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EventSource ReadEventSource
        {
            get { return _readEventSource; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _readEventSource = value;
            }
        }

        /// <summary>
        /// Event triggered by this source executes <b>Write</b> on this binding.
        /// </summary>
        [Category("Event Links")]
        [Description("Event triggered by this source executes \"Write\" on this binding.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EventSource WriteEventSource
        {
            get { return _writeEventSource; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _writeEventSource = value;
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Reads the node into the target of this binding.
        /// </summary>
        public void ExecuteRead()
        {
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, Resource1.UADataBinding_ExecuteRead_CurrentMapper_Null);
            CurrentMapper.Read(new[] { CurrentMapping });
        }

        /// <summary>
        /// Writes the target of this binding into the node.
        /// </summary>
        public void ExecuteWrite()
        {
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, Resource1.UADataBinding_ExecuteWrite_CurrentMapper_Null);
            CurrentMapper.Write(new[] { CurrentMapping });
        }

        #endregion

        #region Mapping

        /// <summary>
        /// The mapping of this binding: the target receives (or gives) the part of the data that
        /// <see cref="MappingKind"/> selects.
        /// </summary>
        protected override AbstractMapping CreateMapping()
        {
            return new UAClientDataMapping(ValueType ?? typeof(object), MappingKind, MappingOperations);
        }

        /// <summary>
        /// The mapping source of this binding: the attribute of the node, with the parameters of the operations.
        /// </summary>
        protected override AbstractMappingSource CreateMappingSource()
        {
            return new UAClientDataMappingSource(EndpointDescriptor, NodeDescriptor, AttributeId, IndexRangeList,
                MonitoringParameters, SubscriptionParameters, ReadParameters);
        }

        /// <summary>
        /// Makes (or breaks) the mapping, and the links of the read and write event sources.
        /// </summary>
        protected override void MakeLinks(BinderBase binder, bool make)
        {
            if (!make)
            {
                binder.LinkEventSource(false, ReadEventSource, ReadEventHandler);
                binder.LinkEventSource(false, WriteEventSource, WriteEventHandler);
            }
            base.MakeLinks(binder, make);
            if (make)
            {
                binder.LinkEventSource(true, ReadEventSource, ReadEventHandler);
                binder.LinkEventSource(true, WriteEventSource, WriteEventHandler);
            }
        }

        private void ReadEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, Resource1.UADataBinding_ReadEventHandler_CurrentMapper_Null);
            CurrentMapper.Read(new[] { CurrentMapping });
        }

        private void WriteEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, Resource1.UADataBinding_WriteEventHandler_CurrentMapper_Null);
            CurrentMapper.Write(new[] { CurrentMapping });
        }

        #endregion

        [NotNull] private UANodeDescriptor _nodeDescriptor;
        [NotNull] private UAIndexRangeList _indexRangeList;
        [NotNull] private EventSource _readEventSource;
        [NotNull] private EventSource _writeEventSource;
    }
}
