using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Contains information necessary to identify an OPC-A&amp;E node (area or source): its qualified name.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(AENodeDescriptorConverter))]
    [Description("Contains information necessary to identify an OPC Alarms and Events node.")]
    public class AENodeDescriptor : NodeDescriptor
    {
        [NotNull]
        private string _qualifiedName = "";

        /// <summary>Default constructor.</summary>
        public AENodeDescriptor()
        {
        }

        /// <summary>Constructor from a qualified name.</summary>
        public AENodeDescriptor([NotNull] string qualifiedName)
        {
            QualifiedName = qualifiedName;
        }

        /// <summary>Constructor from a node element: the descriptor of the node it describes.</summary>
        public AENodeDescriptor([NotNull] AENodeElement nodeElement)
            : this(nodeElement.NodeDescriptor)
        {
        }

        /// <summary>Copy constructor.</summary>
        public AENodeDescriptor([NotNull] AENodeDescriptor nodeDescriptor)
            : base(nodeDescriptor)
        {
            _qualifiedName = nodeDescriptor.QualifiedName;
        }

        /// <summary>A descriptor of the root of the server's area space.</summary>
        [NotNull]
        public static AENodeDescriptor Root
        {
            get { return new AENodeDescriptor("") { BrowsePath = BrowsePath.Root }; }
        }

        /// <summary>Creates a descriptor of the area or source with the given fully qualified name.</summary>
        [NotNull]
        public static AENodeDescriptor FromQualifiedName([NotNull] string qualifiedName)
        {
            return new AENodeDescriptor(qualifiedName);
        }

        /// <summary>
        /// Determines whether the two descriptors identify the same node: by qualified name when both have one, else by
        /// browse path when both have one, else by all members.
        /// </summary>
        public bool Match([CanBeNull] AENodeDescriptor other)
        {
            if (ReferenceEquals(other, null)) return false;
            if ((QualifiedName.Length != 0) && (other.QualifiedName.Length != 0)) return QualifiedName == other.QualifiedName;
            if ((BrowsePath != null) && (other.BrowsePath != null)) return BrowsePath == other.BrowsePath;
            return Equals(other);
        }

        /// <summary>Converts a qualified name to a node descriptor.</summary>
        [CanBeNull]
        public static implicit operator AENodeDescriptor([CanBeNull] string qualifiedName)
        {
            return (qualifiedName == null) ? null : new AENodeDescriptor(qualifiedName);
        }

        /// <summary>The fully qualified name of the area or source ("" for the root).</summary>
        [NotNull]
        [DefaultValue("")]
        [Description("The fully qualified name of the area or source.")]
        public string QualifiedName
        {
            get { return _qualifiedName; }
            set { if (value == null) throw new ArgumentNullException("value"); _qualifiedName = value; }
        }

        /// <inheritdoc/>
        public override bool IsNull
        {
            get { return (QualifiedName.Length == 0) && base.IsNull; }
        }

        /// <summary>Creates a copy.</summary>
        [NotNull]
        public AENodeDescriptor Clone() { return (AENodeDescriptor)MemberwiseClone(); }

        /// <inheritdoc/>
        public override int GetHashCode() { return QualifiedName.GetHashCode(); }

        /// <inheritdoc/>
        public override string ToString() { return QualifiedName; }

        /// <inheritdoc/>
        protected override bool MembersEqual(NodeDescriptor other)
        {
            return base.MembersEqual(other) && (((AENodeDescriptor)other).QualifiedName == QualifiedName);
        }
    } // AENodeDescriptor
}
