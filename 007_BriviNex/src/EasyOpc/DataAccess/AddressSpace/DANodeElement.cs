using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.DataAccess.AddressSpace
{
    /// <summary>
    /// Contains information gathered about an OPC-DA node (branch or leaf) in the server's address space.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information gathered about an OPC-DA node.")]
    public class DANodeElement
    {
        /// <summary>Default constructor.</summary>
        public DANodeElement()
        {
            Name = ItemId = "";
            DataType = new VarType();
        }

        /// <summary>The name of the node (the browse name).</summary>
        [NotNull] public string Name { get; set; }

        /// <summary>The item ID of the node ("" for a branch that is not an item).</summary>
        [NotNull] public string ItemId { get; set; }

        /// <summary>Determines whether the node has children.</summary>
        public bool HasChildren { get; set; }

        /// <summary>Determines whether the node is an OPC item (can be read, written, subscribed).</summary>
        public bool IsItem { get; set; }

        /// <summary>Determines whether the node is a branch (may have children).</summary>
        public bool IsBranch { get; set; }

        /// <summary>Determines whether the node is a leaf (has no children).</summary>
        public bool IsLeaf { get; set; }

        /// <summary>The canonical data type of the item.</summary>
        [NotNull] public VarType DataType { get; set; }

        /// <summary>The access rights of the item.</summary>
        public DAAccessRights AccessRights { get; set; }

        /// <summary>Whether the element is a hint (an item ID the server suggests, not a browsed node).</summary>
        public bool IsHint { get; set; }

        /// <summary>The browse path of the node, when known.</summary>
        [CanBeNull]
        public BrowsePath BrowsePath { get; set; }

        /// <summary>Whether the element is the root of the server's address space (an empty browse path).</summary>
        public bool IsRoot { get { return (BrowsePath != null) && BrowsePath.IsEmpty; } }

        /// <summary>A descriptor that identifies this node.</summary>
        [NotNull]
        public DANodeDescriptor NodeDescriptor
        {
            get { return new DANodeDescriptor(ItemId, BrowsePath); }
        }

        /// <summary>
        /// Makes the elements along a browse path, one per browse name: branches, and the last one a leaf (item). Each
        /// element carries the browse path up to and including its own name.
        /// </summary>
        [NotNull]
        public static IEnumerable<DANodeElement> MakePathElements([NotNull] IEnumerable<string> browseNames)
        {
            if (browseNames == null) throw new ArgumentNullException("browseNames");
            string[] names = browseNames.ToArray();
            for (int i = 0; i < names.Length; i++)
            {
                bool isLast = (i == names.Length - 1);
                yield return new DANodeElement
                {
                    Name = names[i],
                    BrowsePath = new BrowsePath(names.Take(i + 1)),
                    HasChildren = !isLast,
                    IsBranch = !isLast,
                    IsLeaf = isLast,
                    IsItem = isLast,
                };
            }
        }

        /// <summary>Converts a node element to a node descriptor.</summary>
        [CanBeNull]
        public static implicit operator DANodeDescriptor([CanBeNull] DANodeElement nodeElement)
        {
            return (nodeElement == null) ? null : nodeElement.NodeDescriptor;
        }

        /// <inheritdoc/>
        public override string ToString() { return Name; }
    } // DANodeElement


    /// <summary>
    /// A collection of OPC-DA nodes, keyed by name.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class DANodeElementCollection : KeyedCollection<string, DANodeElement>
    {
        /// <inheritdoc/>
        protected override string GetKeyForItem(DANodeElement item) { return item.Name; }
    } // DANodeElementCollection
}
