using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <summary>
    /// A node in an <see cref="UATreeView"/>.
    /// </summary>
    [InheritTesters(false)]
    [SuppressMessage("BriviNex.VSI", "CX5213:ExpandableObjectConverterImpliesDesignable")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [Designable(false)]
    public class UATreePosition : UANodeElement
    {
        /// <summary>
        /// The parent descriptor parameter is resolved through the collection to set Parent; a null
        /// descriptor makes the position a root.
        /// </summary>
        internal UATreePosition([NotNull] UATreePositionCollection treePositionCollection, [NotNull] IUANodeElement nodeElement, [CanBeNull] UANodeDescriptor parentNodeDescriptor)
            : base(nodeElement)
        {
            ContractUtils.RequiresNotNull(treePositionCollection, nameof(treePositionCollection));
            ContractUtils.RequiresNotNull(nodeElement, nameof(nodeElement));

            TreePositionCollection = treePositionCollection;
            ParentNodeDescriptor = parentNodeDescriptor;
        }

        public static bool operator ==([CanBeNull] UATreePosition left, [CanBeNull] UATreePosition right)
        {
            // Routes to the static object.Equals, which handles nulls and reference identity and
            // then calls the virtual Equals override.
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UATreePosition left, [CanBeNull] UATreePosition right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Level of this position in the tree (0 means root).
        /// </summary>
        public int Level
        {
            get
            {
                var result = 0;
                // Walks up the parent links, so the cost grows with depth. For example, a node two
                // levels below the root returns 2. A cycle in the parent links would never
                // terminate.
                for (var node = Parent; node != null; node = node.Parent)
                    result++;
                return result;
            }
        }

        [NotNull]
        internal UATreePositionCollection TreePositionCollection { get; private set; }

        /// <summary>
        /// True if this node is the root node of the tree (so it has no parent).
        /// </summary>
        [Category("Classification")]
        public bool IsRoot => Parent == null;

        /// <summary>
        /// OPC-UA exception occurred when this node has last navigated to; <c>null</c> if last navigation was successful or if navigation has not been done yet.
        /// </summary>
        [CanBeNull]
        public UAException BrowseException { get; internal set; }

        /// <summary>
        /// Parent of the node; <c>null</c> if this node is the root.
        /// </summary>
        [CanBeNull]
        public UATreePosition Parent { get; private set; }

        /// <summary>
        /// Descriptor of the parent node if available.
        /// </summary>
        [CanBeNull]
        public UANodeDescriptor ParentNodeDescriptor
        {
            // Returns the parent position itself, which is usable here as a node descriptor.
            get { return Parent; }
            // Looks the parent up in the shared collection by node id. The parent must already be
            // in that collection or the indexer throws; null clears the parent.
            private set { Parent = value == null ? null : TreePositionCollection[value]; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="UATreePosition"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="UATreePosition"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="UATreePosition"/> otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base UATreePosition.
            if (obj.GetType() != GetType()) return false;
            return Equals((UATreePosition)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = base.GetHashCode();
                // 397 is an odd multiplier used to mix the parts. unchecked lets the
                // multiplication wrap around on overflow instead of throwing.
                result = (result * 397) ^ (BrowseException != null ? BrowseException.GetHashCode() : 0);
                // Includes the parent's hash, which recurses up to the root, so the cost grows
                // with depth. Because BrowseException can be set internally, the hash changes when
                // it does, which affects any hash-based container holding this position.
                result = (result * 397) ^ (Parent != null ? Parent.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Gets the root position of the tree containing this position.
        /// </summary>
        /// <returns>The root position of the tree containing this position.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [NotNull]
        public UATreePosition GetRoot()
        {
            ContractUtils.EnsuresNotNullResult<UATreePosition>();
            // Recursive, so stack depth equals the level of this position.
            return Parent == null ? this : Parent.GetRoot();
        }

        /// <summary>
        /// Determines if the values of the <see cref="UATreePosition"/> objects are equal.
        /// </summary>
        /// <param name="other"> Object to compare.</param>
        /// <returns>true if the objects' values are equal; otherwise, false;</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UATreePosition other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Two positions are equal only if their node data, browse exceptions and entire parent
            // chains are equal.
            return base.Equals(other) &&
                   Equals(BrowseException, other.BrowseException) &&
                   Equals(Parent, other.Parent);
        }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(TreePositionCollection != null);
        }
    }
}
