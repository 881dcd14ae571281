using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Contains information necessary to identify and access an OPC item: its node, access path and requested data type.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information necessary to identify and access an OPC item.")]
    public class DAItemDescriptor : DANodeDescriptor
    {
        [NotNull]
        private string _accessPath = "";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DAItemDescriptor()
        {
            RequestedDataType = new VarType();
        }

        /// <summary>
        /// Constructor that accepts an item ID.
        /// </summary>
        public DAItemDescriptor([NotNull] string itemId)
            : base(itemId)
        {
            RequestedDataType = new VarType();
        }

        /// <summary>
        /// Constructor that accepts an item ID and an access path.
        /// </summary>
        public DAItemDescriptor([NotNull] string itemId, [NotNull] string accessPath)
            : this(itemId)
        {
            AccessPath = accessPath;
        }

        /// <summary>
        /// Constructor that accepts an item ID and a browse path.
        /// </summary>
        public DAItemDescriptor([NotNull] string itemId, [CanBeNull] BrowsePath browsePath)
            : base(itemId, browsePath)
        {
            RequestedDataType = new VarType();
        }

        /// <summary>
        /// Constructor that accepts a node and the data type to request.
        /// </summary>
        public DAItemDescriptor([NotNull] DANodeDescriptor nodeDescriptor, VarType requestedDataType)
            : base(nodeDescriptor)
        {
            RequestedDataType = requestedDataType;
        }

        /// <summary>
        /// Constructor that accepts a node, the data type to request and an access path.
        /// </summary>
        public DAItemDescriptor([NotNull] DANodeDescriptor nodeDescriptor, VarType requestedDataType, [NotNull] string accessPath)
            : this(nodeDescriptor, requestedDataType)
        {
            AccessPath = accessPath;
        }

        /// <summary>
        /// Constructor that accepts a node (copy constructor when it is an item descriptor).
        /// </summary>
        public DAItemDescriptor([NotNull] DANodeDescriptor nodeDescriptor)
            : base(nodeDescriptor)
        {
            var itemDescriptor = nodeDescriptor as DAItemDescriptor;
            RequestedDataType = (itemDescriptor == null) ? new VarType() : itemDescriptor.RequestedDataType;
            if (itemDescriptor != null) _accessPath = itemDescriptor.AccessPath;
        }

        /// <summary>A descriptor that identifies no item.</summary>
        [NotNull]
        public static new DAItemDescriptor Null
        {
            get { return new DAItemDescriptor(); }
        }

        /// <summary>
        /// Converts an item ID to an item descriptor.
        /// </summary>
        [CanBeNull]
        public static implicit operator DAItemDescriptor([CanBeNull] string itemId)
        {
            return (itemId == null) ? null : new DAItemDescriptor(itemId);
        }

        /// <summary>
        /// The access path ("" for none).
        /// </summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The access path of the item.")]
        public string AccessPath
        {
            get { return _accessPath; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                _accessPath = value;
            }
        }

        /// <summary>
        /// The data type in which the value should be delivered (an empty type for the server's canonical type).
        /// </summary>
        [Description("The data type in which the value should be delivered.")]
        public VarType RequestedDataType { get; set; }

        /// <summary>
        /// Creates a copy of this item descriptor.
        /// </summary>
        [NotNull]
        public new DAItemDescriptor Clone()
        {
            return (DAItemDescriptor)MemberwiseClone();
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ AccessPath.GetHashCode();
        }

        /// <inheritdoc/>
        protected override bool MembersEqual(NodeDescriptor other)
        {
            var itemDescriptor = (DAItemDescriptor)other;
            return base.MembersEqual(other) && (itemDescriptor.AccessPath == AccessPath) &&
                Equals(itemDescriptor.RequestedDataType, RequestedDataType);
        }
    } // DAItemDescriptor
}
