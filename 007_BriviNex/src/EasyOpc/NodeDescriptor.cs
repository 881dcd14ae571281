using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Contains information necessary to identify a node in an OPC server's address space.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information necessary to identify a node in an OPC server's address space.")]
    public abstract class NodeDescriptor
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected NodeDescriptor()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected NodeDescriptor([NotNull] NodeDescriptor nodeDescriptor)
        {
            if (nodeDescriptor == null) throw new ArgumentNullException("nodeDescriptor");
            BrowsePath = nodeDescriptor.BrowsePath;
        }

        /// <summary>
        /// The browse path of the node, when known; <c>null</c> otherwise.
        /// </summary>
        [CanBeNull]
        [DefaultValue(null)]
        [Description("The browse path of the node, when known.")]
        public BrowsePath BrowsePath { get; set; }

        /// <summary>
        /// Determines whether the descriptor identifies no node.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsNull
        {
            get { return BrowsePath == null; }
        }

        /// <summary>
        /// Determines whether the descriptor identifies the root of the address space (an empty browse path).
        /// </summary>
        [Browsable(false)]
        public bool IsRoot
        {
            get { return (BrowsePath != null) && BrowsePath.IsEmpty; }
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            var other = obj as NodeDescriptor;
            return (other != null) && (other.GetType() == GetType()) && MembersEqual(other);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (BrowsePath == null) ? 0 : BrowsePath.ToString().GetHashCode();
        }

        /// <summary>
        /// Tests equality of the members with another instance of the same type.
        /// </summary>
        protected virtual bool MembersEqual([NotNull] NodeDescriptor other)
        {
            return Equals(BrowsePath, other.BrowsePath);
        }
    } // NodeDescriptor
}
