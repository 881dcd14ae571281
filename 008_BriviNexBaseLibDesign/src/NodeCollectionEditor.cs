#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib.ObjectSpace;
using BriviNex.BaseLib.Forms;

#endregion

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Collection editor using <see cref="CollectionForm"/>, intended for editing collections of
    /// classes derived from <see cref="NodeFrontEnd{TPropertyCollection,TEventCollection}"/> class.
    /// </summary>
    /// <seealso cref="NodeFrontEnd{TPropertyCollection,TEventCollection}"/>
    /// <seealso cref="CollectionForm"/>
    public class NodeCollectionEditor : CollectionEditor2
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NodeCollectionEditor"/> class.
        /// </summary>
        public NodeCollectionEditor()
            : this(typeof(NodeCollection))
        {
            // The parameterless form runs the type constructor first, so its settings are already
            // applied when the events tab is turned on. Editors built through the type constructor
            // leave the events tab as the base class sets it.
            ShowEventsTab = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeCollectionEditor"/> class with the specified collection type.
        /// </summary>
        /// <param name="type">
        /// Type of the editted collection.
        /// </param>
        public NodeCollectionEditor([NotNull] Type type)
            : base(type)
        {
            Contract.Requires<ArgumentNullException>(type != null, "type");
            // These settings apply to every instance, including subclasses that pass their own
            // collection type.
            BatchInitialize = true;
            SizeFactor = SizeFactors.Large;
            SupportOrdering = false;
        }

        /// <summary>
        /// Create a new item to be added into the specified collection type.
        /// </summary>
        /// <returns>
        /// An item of the specified <paramref name="itemType"/>.
        /// </returns>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        protected override object CreateInstance(Type itemType)
        {
            // Naming happens only after the base class has built the item. A null result skips
            // naming and is returned as is.
            var instance = base.CreateInstance(itemType);
            if (instance != null)
            {
                ModifyNewInstance(instance);
            }
            return instance;
        }

        /// <summary>
        /// Return the display text for the specified instance object.
        /// </summary>
        /// <param name="value">
        /// Value (of a collection member) for which the display text is requested.
        /// </param>
        /// <returns>
        /// The display text.
        /// </returns>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        protected override string GetDisplayText([CanBeNull] object value)
        {
            if (value == null)
                return string.Empty;

            // A Node with a non-empty name shows its declaration string without parentheses. A
            // Node with an empty name falls through to the generic lookups below.
            var node = value as Node;
            if (node != null && !string.IsNullOrEmpty(node.Name))
                return node.DeclarationString;

            // Try to find "Name" property
            var propertyDescriptor = TypeDescriptor.GetProperties(value, new Attribute[]
                {
                    new ParenthesizePropertyNameAttribute(true),
                })["Name"];
            // The attribute filter only keeps properties marked with
            // ParenthesizePropertyName(true), and only a string-typed one is used. For example, a
            // Name of "Motor1" is shown as "(Motor1)".
            if (propertyDescriptor != null && propertyDescriptor.PropertyType == typeof(string))
            {
                var name = (string)propertyDescriptor.GetValue(value);
                if (!string.IsNullOrEmpty(name))
                    return string.Format(CultureInfo.InvariantCulture, "({0})", name);
            }

            // The fallback is also parenthesized, so only named Node items appear without
            // parentheses.
            var secondaryDisplayText = base.GetDisplayText(value);
            return string.Format(CultureInfo.InvariantCulture, "({0})", secondaryDisplayText);
        }

        /// <summary>
        /// Returns the display name for the specified type.
        /// </summary>
        /// <param name="type">Type of a collection member</param>
        /// <returns>
        /// The display name for the specified type.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        protected override string GetTypeDisplayText(Type type)
        {
            // Types that are neither leaf nor branch get null from this method.
            Contract.Requires<ArgumentNullException>(type != null, "type");

            // LeafFrontEnd presentation
            if (type.IsSubclassOf(typeof(LeafFrontEnd)))
            {
                // Find "ValueType" property
                var property = type.GetProperty("ValueType",
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy);
                // FlattenHierarchy above lets a public static ValueType declared on a base class
                // be found. Without it, the text is just "Leaf".
                if (property == null)
                    return "Leaf";

                // Get "ValueType" property value
                var valueType = (Type)property.GetValue(null, null);
                // A null ValueType gives "Leaf: " with nothing after the colon.
                return string.Format(CultureInfo.CurrentCulture, "Leaf: {0}", valueType == null ? "" : valueType.Name);
            }

            // BranchFrontEnd presentation
            if (type.IsSubclassOf(typeof(BranchFrontEnd)))
                return "Branch";

            return null;
        }

        /// <summary>
        /// Returns a unique name for new <see cref="BranchFrontEnd"/>.
        /// </summary>
        [NotNull]
        protected virtual string MakeNewBranchName()
        {
            string nameUpperInvariant;
            var list = (NodeCollection)ValueBeingEdited;
            string newName;
            do
            {
                // The counter only ever grows for the life of this editor, so a number is not
                // offered twice even after items are deleted. Names are compared
                // case-insensitively, and only against branches. For example, with "Branch1" and
                // "BRANCH2" present and a counter of 0, the result is "Branch3". If no collection
                // is being edited, the first candidate is taken.
                _lastBranchNumber++;
                newName = string.Format(CultureInfo.InvariantCulture, "Branch{0}", _lastBranchNumber);
                nameUpperInvariant = newName.ToUpperInvariant();
            } while (list != null && list.Any(node => node.IsBranch && node.Name.ToUpperInvariant() == nameUpperInvariant));
            return newName;
        }

        /// <summary>
        /// Returns a unique name for new <see cref="LeafFrontEnd"/>.
        /// </summary>
        [NotNull]
        protected virtual string MakeNewLeafName()
        {
            string nameUpperInvariant;
            var list = (NodeCollection)ValueBeingEdited;
            string newName;
            do
            {
                // This is the same scheme with its own counter, compared only against leaves, so a
                // leaf "Leaf1" and a branch "Leaf1" do not block each other.
                _lastLeafNumber++;
                newName = string.Format(CultureInfo.InvariantCulture, "Leaf{0}", _lastLeafNumber);
                nameUpperInvariant = newName.ToUpperInvariant();
            } while (list != null && list.Any(node => node.IsLeaf && node.Name.ToUpperInvariant() == nameUpperInvariant));
            return newName;
        }

        /// <summary>
        /// Modifies the new instance (typically gives it a unique name).
        /// </summary>
        /// <param name="instance">Newly created instance.</param>
        protected virtual void ModifyNewInstance([NotNull] object instance)
        {
            Contract.Requires<ArgumentNullException>(instance != null, "instance");

            // 1) LeafFrontEnd
            var leaf = instance as LeafFrontEnd;
            // The leaf check comes first. An instance that is neither a leaf nor a branch is left
            // unnamed.
            if (leaf != null)
            {
                leaf.Name = MakeNewLeafName();
                return;
            }

            // 2) BranchFrontEnd
            var branch = instance as BranchFrontEnd;
            if (branch != null)
            {
                branch.Name = MakeNewBranchName();
                return;
            }
        }

        #region Private Fields

        /// <summary>
        /// These counters belong to the editor instance, not to the collection, so numbering
        /// restarts with a new editor instance.
        /// </summary>
        private int _lastBranchNumber;
        private int _lastLeafNumber;

        #endregion
    }
}
