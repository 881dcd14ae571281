using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// Tree position of a node.
    /// </summary>
    [InheritTesters(false)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5213:ExpandableObjectConverterImpliesDesignable")]
    [Designable(false)]
    public class UATreePosition : UANodeElement
    {
        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="treePositionCollection">
        /// Collection of the tree positions.
        /// </param>
        /// <param name="nodeElement">
        /// Element of the node at this position.
        /// </param>
        /// <param name="parentNodeDescriptor">
        /// Descriptor of the parent node.
        /// </param>
        internal UATreePosition([NotNull] UATreePositionCollection treePositionCollection, [NotNull] IUANodeElement nodeElement, [CanBeNull] UANodeDescriptor parentNodeDescriptor)
            : base(nodeElement)
        {
            // The collection must be set before ParentNodeDescriptor, because that setter reads it
            // to find the parent.
            TreePositionCollection = treePositionCollection;
            ParentNodeDescriptor = parentNodeDescriptor;
        }

        /// <summary>
        /// Gets the collection containing this an element.
        /// </summary>
        /// <value>The collection.</value>
        [NotNull] internal UATreePositionCollection TreePositionCollection { get; private set; }

        /// <summary>
        /// Get or set the UAException.
        /// </summary>
        [CanBeNull] public UAException BrowseException { get; internal set; }

        /// <summary>
        /// Gets the tree level of the node.
        /// </summary>
        /// <value>The tree level of the node.</value>
        public int Level
        {
            get
            {
                var level = 0;
                // The level counts the parent links up to the root. Example: root 0, its child 1,
                // a grandchild 2.
                for (var treePosition = Parent; treePosition != null; treePosition = treePosition.Parent)
                    level++;
                return level;
            }
        }

        /// <summary>
        /// Gets parent of the tree.
        /// </summary>
        /// <value>The parent node descriptor.</value>
        [CanBeNull] public UATreePosition Parent { get; private set; }

        /// <summary>
        /// Gets the parent node descriptor of the tree.
        /// </summary>
        /// <value>The parent node descriptor.</value>
        [CanBeNull]
        public UANodeDescriptor ParentNodeDescriptor
        {
            get { return Parent; }
            // The parent is found by node id in the shared collection, so it must have been added
            // before this position is built.
            private set { Parent = value == null ? null : TreePositionCollection[(UANodeId)value]; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The type check makes positions of different runtime types unequal even when their
            // fields match.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((UATreePosition)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 397 and XORs the next field. Example: with no exception
                // and no parent, the result is the base hash times 397 times 397, wrapping in
                // unchecked arithmetic.
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ (BrowseException != null ? BrowseException.GetHashCode() : 0);
                // Hashing the parent hashes its own parent as well, so the cost grows with the
                // depth of the node.
                hashCode = (hashCode * 397) ^ (Parent != null ? Parent.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Gets the tree position of the root.
        /// </summary>
        /// <returns>The tree position of the root.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        public UATreePosition GetRoot()
        {
            // Follows parent links until one is null; the root's parent is always null because it
            // is created without a parent descriptor.
            var result = this;
            while (result.Parent != null)
                result = result.Parent;
            return result;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UATreePosition other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // Parent equality compares whole ancestor chains, so the same node under different
            // parents is not equal.
            return base.Equals(other) && Equals(BrowseException, other.BrowseException)
                && Equals(Parent, other.Parent);
        }

        /// <summary>
        /// Gets whether this is the root node.
        /// </summary>
        [Category("Classification")]
        public bool IsRoot
        {
            // Only the root is created without a parent, so this is true for that position alone.
            get { return Parent == null; }
        }

        /// <summary>
        /// Equality operator for this type.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==([CanBeNull] UATreePosition left, [CanBeNull] UATreePosition right)
        {
            // object.Equals handles nulls first and then calls the virtual Equals, so two null
            // operands are equal.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator for this type.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=([CanBeNull] UATreePosition left, [CanBeNull] UATreePosition right)
        {
            return !Equals(left, right);
        }
    }
}
