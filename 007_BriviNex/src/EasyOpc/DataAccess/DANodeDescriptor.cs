using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Contains information necessary to identify an OPC-DA node (branch or leaf): its item ID, node path and browse path.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information necessary to identify an OPC-DA node.")]
    public class DANodeDescriptor : NodeDescriptor
    {
        [NotNull]
        private string _itemId = "";

        [NotNull]
        private string _nodePath = "";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DANodeDescriptor()
        {
        }

        /// <summary>
        /// Constructor that accepts an item ID.
        /// </summary>
        public DANodeDescriptor([NotNull] string itemId)
        {
            ItemId = itemId;
        }

        /// <summary>
        /// Constructor that accepts an item ID and a browse path.
        /// </summary>
        public DANodeDescriptor([NotNull] string itemId, [CanBeNull] BrowsePath browsePath)
        {
            ItemId = itemId;
            BrowsePath = browsePath;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public DANodeDescriptor([NotNull] DANodeDescriptor nodeDescriptor)
            : base(nodeDescriptor)
        {
            _itemId = nodeDescriptor.ItemId;
            _nodePath = nodeDescriptor.NodePath;
        }

        /// <summary>A descriptor that identifies no node.</summary>
        [NotNull]
        public static DANodeDescriptor Null
        {
            get { return new DANodeDescriptor(); }
        }

        /// <summary>A descriptor of the root of the server's address space.</summary>
        [NotNull]
        public static DANodeDescriptor Root
        {
            get { return new DANodeDescriptor("", BrowsePath.Root); }
        }

        /// <summary>
        /// Determines whether the two descriptors identify the same node: by item ID when both have one, else by
        /// browse path when both have one, else by all members.
        /// </summary>
        public bool Match([CanBeNull] DANodeDescriptor other)
        {
            if (ReferenceEquals(other, null)) return false;
            if ((ItemId.Length != 0) && (other.ItemId.Length != 0)) return ItemId == other.ItemId;
            if ((BrowsePath != null) && (other.BrowsePath != null)) return BrowsePath == other.BrowsePath;
            return Equals(other);
        }

        /// <summary>
        /// Converts an item ID to a node descriptor.
        /// </summary>
        [CanBeNull]
        public static implicit operator DANodeDescriptor([CanBeNull] string itemId)
        {
            return (itemId == null) ? null : new DANodeDescriptor(itemId);
        }

        /// <summary>
        /// The OPC item ID of the node ("" when not known).
        /// </summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The OPC item ID of the node.")]
        public string ItemId
        {
            get { return _itemId; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                _itemId = value;
            }
        }

        /// <summary>
        /// The node path (OPC XML-DA) of the node ("" when not used).
        /// </summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The node path of the node.")]
        public string NodePath
        {
            get { return _nodePath; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                _nodePath = value;
            }
        }

        /// <inheritdoc/>
        public override bool IsNull
        {
            get { return (ItemId.Length == 0) && (NodePath.Length == 0) && base.IsNull; }
        }

        /// <summary>
        /// Creates a copy of this node descriptor.
        /// </summary>
        [NotNull]
        public DANodeDescriptor Clone()
        {
            return (DANodeDescriptor)MemberwiseClone();
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return ItemId.GetHashCode() ^ NodePath.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return (ItemId.Length != 0) ? ItemId : ((BrowsePath != null) ? BrowsePath.ToString() : NodePath);
        }

        /// <inheritdoc/>
        protected override bool MembersEqual(NodeDescriptor other)
        {
            var nodeDescriptor = (DANodeDescriptor)other;
            return base.MembersEqual(other) && (nodeDescriptor.ItemId == ItemId) && (nodeDescriptor.NodePath == NodePath);
        }
    } // DANodeDescriptor
}
