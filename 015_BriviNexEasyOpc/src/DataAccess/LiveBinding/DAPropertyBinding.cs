using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{
    /// <summary>
    /// OBSOLETE: Binds a target to (a part of) the result of getting an OPC Data Access property value.
    /// </summary>
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [CLSCompliant(true)]
    [TypeConverter(typeof(DAPropertyBindingTypeConverter))]
    public class DAPropertyBinding : DABinding
    {
        #region Object life cycle

        public DAPropertyBinding()
        {
        }

        public DAPropertyBinding([NotNull] IContainer container)
            : base(container)
        {
        }

        public DAPropertyBinding([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor,
            [NotNull] DAPropertyDescriptor propertyDescriptor)
            : base(serverDescriptor)
        {
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

            NodeDescriptor = nodeDescriptor;
            PropertyDescriptor = propertyDescriptor;
        }

        protected override void Construct()
        {
            base.Construct();
            NodeDescriptor = new DANodeDescriptor();
            PropertyDescriptor = new DAPropertyDescriptor();
            MappingKind = DAPropertyMapping.DefaultPropertyMappingKind;
            GetEventSource = new EventSource();
        }

        #endregion

        [Category("Source")]
        [Description("The OPC node whose property is involved in the operation.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public DANodeDescriptor NodeDescriptor
        {
            get { return _nodeDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _nodeDescriptor = value;
            }
        }

        [Category("Source")]
        [Description("The OPC property involved in the operation.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public DAPropertyDescriptor PropertyDescriptor
        {
            get { return _propertyDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _propertyDescriptor = value;
            }
        }

        [Category("Binding")]
        [Description("Which part of the operation's result the target receives.")]
        [DefaultValue(DAPropertyMapping.DefaultPropertyMappingKind)]
        public DAPropertyMappingKind MappingKind { get; set; }

        [Category("Event Links")]
        [Description("Event triggered by this source executes \"Get\" on this binding.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public EventSource GetEventSource
        {
            get { return _getEventSource; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _getEventSource = value;
            }
        }

        protected override AbstractMapping CreateMapping()
        {
            return new DAClientPropertyMapping(typeof(object), MappingKind);
        }

        protected override AbstractMappingSource CreateMappingSource()
        {
            return new DAClientPropertySource(ServerDescriptor, NodeDescriptor, PropertyDescriptor);
        }

        protected override void MakeLinks(BinderBase binder, bool make)
        {
            if (!make)
                binder.LinkEventSource(false, GetEventSource, GetEventHandler);
            base.MakeLinks(binder, make);
            if (make)
                binder.LinkEventSource(true, GetEventSource, GetEventHandler);
        }

        private void GetEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, "The binding is not mapped; its property cannot be got.");
            CurrentMapper.Read(new[] { (IDAClientMapping)CurrentMapping });
        }

        [NotNull] private DANodeDescriptor _nodeDescriptor;
        [NotNull] private DAPropertyDescriptor _propertyDescriptor;
        [NotNull] private EventSource _getEventSource;
    } // DAPropertyBinding
}
