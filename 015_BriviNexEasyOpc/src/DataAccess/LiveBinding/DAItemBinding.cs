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
    /// OBSOLETE: Binds a target to (a part of) the data or result of an OPC Data Access item.
    /// </summary>
    [Obsolete("This class is only made available to assist in migrating older code.")]
    [CLSCompliant(true)]
    [TypeConverter(typeof(DAItemBindingTypeConverter))]
    public class DAItemBinding : DABinding
    {
        #region Object life cycle

        public DAItemBinding()
        {
        }

        public DAItemBinding([NotNull] IContainer container)
            : base(container)
        {
        }

        public DAItemBinding([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
            [NotNull] DAGroupParameters groupParameters, [NotNull] DAReadParameters readParameters)
            : base(serverDescriptor)
        {
            Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
            Contract.Requires<ArgumentNullException>(groupParameters != null, "groupParameters");
            Contract.Requires<ArgumentNullException>(readParameters != null, "readParameters");

            ItemDescriptor = itemDescriptor;
            GroupParameters = groupParameters;
            ReadParameters = readParameters;
        }

        protected override void Construct()
        {
            base.Construct();
            ItemDescriptor = new DAItemDescriptor();
            GroupParameters = new DAGroupParameters();
            ReadParameters = new DAReadParameters();
            MappingKind = DAItemMapping.DefaultItemMappingKind;
            MappingOperations = DAClientItemMapping.DefaultOperations;
            ReadEventSource = new EventSource();
            WriteEventSource = new EventSource();
        }

        #endregion

        #region Public properties - data source

        [Category("Source")]
        [Description("The OPC item involved in the operation.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public DAItemDescriptor ItemDescriptor
        {
            get { return _itemDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _itemDescriptor = value;
            }
        }

        [Category("Source")]
        [Description("An object containing subscription parameters, such as the requested update rate.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [CanBeNull]
        public DAGroupParameters GroupParameters { get; set; }

        [Category("Source")]
        [Description("The read parameters (such as data source or value age).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [CanBeNull]
        public DAReadParameters ReadParameters { get; set; }

        #endregion

        #region Public properties - mapping

        [Category("Binding")]
        [Description("Which part of the operation's data or result the target receives (or gives, in a write).")]
        [DefaultValue(DAItemMapping.DefaultItemMappingKind)]
        public DAItemMappingKind MappingKind { get; set; }

        [Category("Binding")]
        [Description("The operations (read, write, subscribe) that the binding takes part in.")]
        [DefaultValue(DAClientItemMapping.DefaultOperations)]
        public DAItemMappingOperations MappingOperations { get; set; }

        #endregion

        #region Public properties - event links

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

        #region Mapping

        protected override AbstractMapping CreateMapping()
        {
            return new DAClientItemMapping(typeof(object), MappingKind, MappingOperations);
        }

        protected override AbstractMappingSource CreateMappingSource()
        {
            return new DAClientItemSource(ServerDescriptor, ItemDescriptor, GroupParameters, ReadParameters);
        }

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
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, "The binding is not mapped; it cannot be read.");
            CurrentMapper.Read(new[] { (IDAClientMapping)CurrentMapping });
        }

        private void WriteEventHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            Contract.Requires<InvalidOperationException>(CurrentMapper != null, "The binding is not mapped; it cannot be written.");
            CurrentMapper.Write(new[] { (IDAClientMapping)CurrentMapping });
        }

        #endregion

        [NotNull] private DAItemDescriptor _itemDescriptor;
        [NotNull] private EventSource _readEventSource;
        [NotNull] private EventSource _writeEventSource;
    } // DAItemBinding
}
