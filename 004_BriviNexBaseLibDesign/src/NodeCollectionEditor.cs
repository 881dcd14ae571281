namespace BriviNex.BaseLib.Design
{
    using System;
    using System.Globalization;
    using System.Linq;

    using BriviNex.BaseLib.Drawing;
    using BriviNex.BaseLib.ObjectSpace;
    using BriviNex.BaseLib.Diagnostics;
    using System.Reflection;
    using JetBrains.Annotations;

    /// <summary>
    /// Implements a generic collection editor with editing modal dialog for <see cref="NodeCollection"/> type.
    /// </summary>
    public class NodeCollectionEditor : CollectionEditor2
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public NodeCollectionEditor()
            : this(typeof(NodeCollection))
        {
            // Only this parameterless constructor turns on the events tab; the Type constructor
            // leaves it off.
            ShowEventsTab = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type">
        /// Object view type.
        /// </param>
        public NodeCollectionEditor([NotNull] Type type)
            : base(Always.PassThroughNonNull(type, nameof(type)))
        {
            // Items are not reordered because the editor does not support ordering, and the dialog
            // opens large.
            BatchInitialize = true;
            SizeFactor = SizeFactors.Large;
            SupportOrdering = false;
        }

        /// <summary>
        /// Creates an instance of the specified collection item type.
        /// </summary>
        /// <param name="itemType">
        /// The type of item to create.
        /// </param>
        /// <returns>
        /// A new instance of the specified object.
        /// </returns>
        protected override object CreateInstance(Type itemType)
        {
            Always.RequiresNotNull(itemType, nameof(itemType));

            // The base creation may return null. Naming is applied only to an actual instance.
            var newInstance = base.CreateInstance(itemType);
            if (newInstance != null)
                ModifyNewInstance(newInstance);
            return newInstance;
        }

        /// <summary>
        /// Returns the display text for the specified type.
        /// </summary>
        /// <param name="type">
        /// The type whose display text to return.
        /// </param>
        /// <returns>
        /// The display text.
        /// </returns>
        protected override string GetTypeDisplayText(Type type)
        {
            Always.RequiresNotNull(type, nameof(type));

            // IsSubclassOf excludes LeafFrontEnd itself, so the exact base type falls through to
            // null.
            if (type.IsSubclassOf(typeof(LeafFrontEnd)))
            {
                // FlattenHierarchy also finds a public static ValueType declared on a base class.
                // Without one the text is "Leaf"; with ValueType Int32 it is "Leaf: Int32"; with a
                // null ValueType it is "Leaf: ".
                var valueTypeProperty = type.GetProperty("ValueType",
                    BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                if (valueTypeProperty == null)
                    return "Leaf";
                // The cast throws InvalidCastException if the property does not hold a Type.
                var valueType = (Type)valueTypeProperty.GetValue(null, null);
                return string.Format(CultureInfo.CurrentCulture, "Leaf: {0}",
                    valueType == null ? "" : valueType.Name);
            }

            if (type.IsSubclassOf(typeof(BranchFrontEnd)))
            {
                return "Branch";
            }

            // For any other type, null is returned.
            return null;
        }

        /// <summary>
        /// Makes a new unique branch name.
        /// </summary>
        [NotNull]
        protected virtual string MakeNewBranchName()
        {
            // ValueBeingEdited must be a NodeCollection or null, or the cast throws. With null,
            // the first number tried is used.
            var nodeCollection = (NodeCollection) ValueBeingEdited;
            string name;
            string nameUpperInvariant;
            do
            {
                // The counter lives on the editor instance, so numbers keep rising across calls
                // and are not reused after nodes are removed. Example: with Branch1 and Branch2
                // present and the counter at 0, the loop tries 1, then 2, and returns Branch3.
                _lastBranchNumber++;
                name = string.Format(CultureInfo.InvariantCulture, "Branch{0}", _lastBranchNumber);
                // Uniqueness is checked case-insensitively and only against branches: "BRANCH3"
                // blocks Branch3, but a leaf named Branch3 does not.
                nameUpperInvariant = name.ToUpperInvariant();
            } while (nodeCollection != null && nodeCollection.Any(node =>
                node.IsBranch && node.Name.ToUpperInvariant() == nameUpperInvariant));

            return name;
        }

        /// <summary>
        /// Makes a new unique leaf name.
        /// </summary>
        [NotNull]
        protected virtual string MakeNewLeafName()
        {
            var nodeCollection = (NodeCollection) ValueBeingEdited;
            string name;
            string nameUpperInvariant;
            do
            {
                // Uses the same rising counter scheme as branches. Example: with Leaf1 present and
                // the counter at 0, the result is Leaf2.
                _lastLeafNumber++;
                name = string.Format(CultureInfo.InvariantCulture, "Leaf{0}", _lastLeafNumber);
                // Uniqueness is checked case-insensitively and only against leaves: a branch named
                // Leaf2 does not block it.
                nameUpperInvariant = name.ToUpperInvariant();
            } while (nodeCollection != null && nodeCollection.Any(node =>
                node.IsLeaf && node.Name.ToUpperInvariant() == nameUpperInvariant));

            return name;
        }

        /// <summary>
        /// Modifies a new instance with a suitable name.
        /// </summary>
        /// <param name="instance">
        /// Instance.
        /// </param>
        protected virtual void ModifyNewInstance([NotNull] object instance)
        {
            Always.RequiresNotNull(instance, nameof(instance));

            // The leaf test runs first. An instance that is neither a leaf nor a branch keeps its
            // name.
            var node = instance as LeafFrontEnd;
            if (node != null)
            {
                node.Name = MakeNewLeafName();
                return;
            }

            {
                var node2 = instance as BranchFrontEnd;
                if (node2 != null)
                    node2.Name = MakeNewBranchName();
            }
        }

        /// <summary>
        /// Per editor instance; never reset between edits.
        /// </summary>
        private int _lastBranchNumber;

        private int _lastLeafNumber;
    }
}
