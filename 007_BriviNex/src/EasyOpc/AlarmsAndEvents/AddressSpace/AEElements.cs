using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;

using BriviNex.BaseLib.ComInterop;

namespace BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace
{
    /// <summary>
    /// Contains information gathered about an OPC-A&amp;E area or source.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AENodeElement
    {
        /// <summary>Default constructor.</summary>
        public AENodeElement() { Name = QualifiedName = ""; }

        /// <summary>The name of the node.</summary>
        [NotNull] public string Name { get; set; }

        /// <summary>The fully qualified name of the node.</summary>
        [NotNull] public string QualifiedName { get; set; }

        /// <summary>Determines whether the node is an area (else it is a source).</summary>
        public bool IsArea { get; set; }

        /// <summary>Determines whether the node is a source.</summary>
        public bool IsSource { get; set; }

        /// <summary>Determines whether the node has children (areas may have).</summary>
        public bool HasChildren { get; set; }

        /// <summary>The browse path of the node, when known.</summary>
        [CanBeNull] public BrowsePath BrowsePath { get; set; }

        /// <summary>Whether the element is the root of the server's area space (an empty browse path).</summary>
        public bool IsRoot { get { return (BrowsePath != null) && BrowsePath.IsEmpty; } }

        /// <summary>The element of the root of the area space.</summary>
        [NotNull]
        public static AENodeElement Root
        {
            get { return new AENodeElement { IsArea = true, HasChildren = true, BrowsePath = BrowsePath.Root }; }
        }

        /// <summary>A descriptor that identifies this node.</summary>
        [NotNull] public AENodeDescriptor NodeDescriptor { get { return new AENodeDescriptor(QualifiedName) { BrowsePath = BrowsePath }; } }

        /// <summary>
        /// Makes the elements along a browse path, one per browse name: areas, and the last one a source. Each element
        /// carries the browse path up to and including its own name.
        /// </summary>
        [NotNull]
        public static IEnumerable<AENodeElement> MakePathElements([NotNull] IEnumerable<string> browseNames)
        {
            if (browseNames == null) throw new ArgumentNullException("browseNames");
            string[] names = browseNames.ToArray();
            for (int i = 0; i < names.Length; i++)
            {
                bool isLast = (i == names.Length - 1);
                yield return new AENodeElement
                {
                    Name = names[i],
                    BrowsePath = new BrowsePath(names.Take(i + 1)),
                    HasChildren = !isLast,
                    IsArea = !isLast,
                    IsSource = isLast,
                };
            }
        }

        /// <summary>
        /// Converts a node element to the descriptor of the node it describes.
        /// </summary>
        [CanBeNull]
        public static explicit operator AENodeDescriptor([CanBeNull] AENodeElement nodeElement)
        {
            return (nodeElement == null) ? null : nodeElement.NodeDescriptor;
        }

        /// <inheritdoc/>
        public override string ToString() { return Name; }
    } // AENodeElement

    /// <summary>A collection of OPC-A&amp;E nodes, keyed by name.</summary>
    [Serializable]
    [ComVisible(false)]
    public class AENodeElementCollection : KeyedCollection<string, AENodeElement>
    {
        /// <inheritdoc/>
        protected override string GetKeyForItem(AENodeElement item) { return item.Name; }
    } // AENodeElementCollection

    /// <summary>
    /// Contains information about an OPC-A&amp;E subcondition.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AESubconditionElement
    {
        /// <summary>Default constructor.</summary>
        public AESubconditionElement() { Name = Definition = Description = ""; }

        /// <summary>The name of the subcondition.</summary>
        [NotNull] public string Name { get; set; }

        /// <summary>The definition (expression) of the subcondition.</summary>
        [NotNull] public string Definition { get; set; }

        /// <summary>The severity of events of this subcondition.</summary>
        public int Severity { get; set; }

        /// <summary>The description (message text) of the subcondition.</summary>
        [NotNull] public string Description { get; set; }

        /// <inheritdoc/>
        public override string ToString() { return Name; }
    } // AESubconditionElement

    /// <summary>A collection of OPC-A&amp;E subconditions, keyed by name.</summary>
    [Serializable]
    [ComVisible(false)]
    public class AESubconditionElementCollection : KeyedCollection<string, AESubconditionElement>
    {
        /// <inheritdoc/>
        protected override string GetKeyForItem(AESubconditionElement item) { return item.Name; }
    } // AESubconditionElementCollection

    /// <summary>
    /// Contains information about an OPC-A&amp;E condition.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AEConditionElement
    {
        [NotNull] private AESubconditionElementCollection _subconditionElements = new AESubconditionElementCollection();

        /// <summary>Default constructor.</summary>
        public AEConditionElement() { Name = ""; }

        /// <summary>The name of the condition.</summary>
        [NotNull] public string Name { get; set; }

        /// <summary>The subconditions of the condition.</summary>
        [NotNull]
        public AESubconditionElementCollection SubconditionElements
        {
            get { return _subconditionElements; }
            set { if (value == null) throw new ArgumentNullException("value"); _subconditionElements = value; }
        }

        /// <summary>
        /// The names of the subconditions of the condition.
        /// </summary>
        [NotNull]
        public string[] SubconditionNames
        {
            get { return _subconditionElements.Select(element => element.Name).ToArray(); }
        }

        /// <inheritdoc/>
        public override string ToString() { return Name; }
    } // AEConditionElement

    /// <summary>A collection of OPC-A&amp;E conditions, keyed by name.</summary>
    [Serializable]
    [ComVisible(false)]
    public class AEConditionElementCollection : KeyedCollection<string, AEConditionElement>
    {
        /// <summary>Gets the condition with the given name, if present.</summary>
        public bool TryGetValue([NotNull] string name, [CanBeNull] out AEConditionElement conditionElement)
        {
            if (Dictionary != null) return Dictionary.TryGetValue(name, out conditionElement);
            foreach (AEConditionElement element in Items)
                if (element.Name == name) { conditionElement = element; return true; }
            conditionElement = null;
            return false;
        }

        /// <inheritdoc/>
        protected override string GetKeyForItem(AEConditionElement item) { return item.Name; }
    } // AEConditionElementCollection

    /// <summary>
    /// Contains information about an OPC-A&amp;E event attribute.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AEAttributeElement
    {
        /// <summary>Default constructor.</summary>
        public AEAttributeElement() { Description = ""; DataType = new VarType(); }

        /// <summary>The attribute ID.</summary>
        public long AttributeId { get; set; }

        /// <summary>The description of the attribute.</summary>
        [NotNull] public string Description { get; set; }

        /// <summary>The data type of the attribute values.</summary>
        [NotNull] public VarType DataType { get; set; }

        /// <inheritdoc/>
        public override string ToString() { return Description; }
    } // AEAttributeElement

    /// <summary>A collection of OPC-A&amp;E attributes, keyed by attribute ID.</summary>
    [Serializable]
    [ComVisible(false)]
    public class AEAttributeElementCollection : KeyedCollection<long, AEAttributeElement>
    {
        /// <inheritdoc/>
        protected override long GetKeyForItem(AEAttributeElement item) { return item.AttributeId; }
    } // AEAttributeElementCollection

    /// <summary>
    /// Contains information about an OPC-A&amp;E event category.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AECategoryElement
    {
        [NotNull] private AEConditionElementCollection _conditionElements = new AEConditionElementCollection();
        [NotNull] private AEAttributeElementCollection _attributeElements = new AEAttributeElementCollection();

        /// <summary>Default constructor.</summary>
        public AECategoryElement() { Description = ""; }

        /// <summary>The category ID.</summary>
        public long CategoryId { get; set; }

        /// <summary>The description of the category.</summary>
        [NotNull] public string Description { get; set; }

        /// <summary>The event type of the events in this category.</summary>
        public AEEventTypes EventTypes { get; set; }

        /// <summary>The conditions of the category.</summary>
        [NotNull]
        public AEConditionElementCollection ConditionElements
        {
            get { return _conditionElements; }
            set { if (value == null) throw new ArgumentNullException("value"); _conditionElements = value; }
        }

        /// <summary>The attributes of the category.</summary>
        [NotNull]
        public AEAttributeElementCollection AttributeElements
        {
            get { return _attributeElements; }
            set { if (value == null) throw new ArgumentNullException("value"); _attributeElements = value; }
        }

        /// <inheritdoc/>
        public override string ToString() { return Description; }
    } // AECategoryElement

    /// <summary>A collection of OPC-A&amp;E event categories, keyed by category ID.</summary>
    [Serializable]
    [ComVisible(false)]
    public class AECategoryElementCollection : KeyedCollection<long, AECategoryElement>
    {
        /// <summary>Gets the category with the given ID, if present.</summary>
        public bool TryGetValue(long categoryId, [CanBeNull] out AECategoryElement categoryElement)
        {
            foreach (AECategoryElement element in Items)
                if (element.CategoryId == categoryId) { categoryElement = element; return true; }
            categoryElement = null;
            return false;
        }

        /// <inheritdoc/>
        protected override long GetKeyForItem(AECategoryElement item) { return item.CategoryId; }
    } // AECategoryElementCollection
}
