/*
 * Supplies the browse-tree look of alarms-and-events attribute nodes: one DataType column, an
 * attribute icon, display names and info text. Nodes are recognized by casting to
 * AEAttributeBrowseNode, and any other object gets null, false or an empty sequence.
 * GetAttributeColumns is shared by GetColumnsForParent, when the parent is a category node, and by
 * GetTypeColumns, when the type is AEAttributeBrowseNode; GetColumnParameters and GetContent then
 * fill that column. The icon is chosen per type in GetTypeIconGuids, not per node. Filters,
 * creation, editing, styling and context menus are declined.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Attributes;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.EasyOpc.Forms.Browsing;
using BriviNex.EasyOpc.Properties;
using Resources = BriviNex.EasyOpc.Properties.Resources;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    internal class AEAttributeNodePresentation : INodePresentation
    {
        #region Icon GUIDs

        /// <summary>
        /// Icon key returned by GetTypeIconGuids and mapped to the attributes image by
        /// GetBrowseStateIcons.
        /// </summary>
        private static readonly Guid AttributeIconGuid =
            new Guid("{BA870EB5-1F59-431E-9F6A-5E491D47234B}");

        #endregion

        #region Private methods

        /// <summary>
        /// Builds a new list holding only the DataType column on each call. The parent-based and
        /// type-based column queries both use it, so they always agree.
        /// </summary>
        [NotNull]
        private static IEnumerable<Guid> GetAttributeColumns()
        {
            List<Guid> list = new List<Guid>();
            list.Add(ColumnGuids.DataType);
            return list;
        }

        #endregion

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEAttributeNodePresentation()
        {
            // Starts with a default scheme so GetInfoText has one to pass on before any caller
            // sets it.
            this.PresentationScheme = new PresentationScheme();
        }

        #region Public Properties

        /// <summary>
        /// Formatting scheme handed to AEAttributeBrowseNodeContent.GetRichText; its attributes
        /// declare null as not allowed.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public PresentationScheme PresentationScheme
        { get; set; }
        #endregion

        #region INodePresentation Members

        /// <summary>
        /// Creation is declined after the argument checks, with nodeCreated null.
        /// </summary>
        public bool CreateNode(object parentNode, Type type, out object nodeCreated)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");
            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            nodeCreated = null;
            return false;
        }

        /// <summary>
        /// Editing is declined after the argument check, with newNode null.
        /// </summary>
        public bool EditNode(object oldNode, out object newNode)
        {
            #region Contracts

            if (oldNode == null)
                throw new ArgumentNullException("oldNode");

            #endregion

            newNode = null;
            return false;
        }

        /// <summary>
        /// Only the attribute icon key is known; any other GUID throws ArgumentException.
        /// </summary>
        public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
        {
            if (iconGuid == AttributeIconGuid)
                return new BrowseStateIcon[] { Resources.attributes_display };

            throw new ArgumentException(Resources.GetBrowseStateIcon_UnknownIconGuid, "iconGuid");
        }

        /// <summary>
        /// Only the DataType column gets parameters: its localized title and the fixed second
        /// argument 83. Every other column GUID gives null.
        /// </summary>
        public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
        {
            if (columnGuid == ColumnGuids.DataType)
            {
                return new BrowseColumnParameters(Resource1.DataTypeColumnTitle, 83);
            }
            return null;
        }

        /// <summary>
        /// Columns are offered only when the parent is an AECategoryBrowseNode, matched with "is",
        /// so subclasses count too.
        /// </summary>
        public IEnumerable<Guid> GetColumnsForParent(object parentNode)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");

            #endregion

            if (parentNode is AECategoryBrowseNode)
            {
                return GetAttributeColumns();
            }

            // It may also be a child of a category node, but we're not in a good position to support that
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Returns text only when the node is an AEAttributeBrowseNode with an AttributeElement and
        /// the column is DataType; an unknown column or a missing element gives null.
        /// </summary>
        public string GetContent(object node, Guid columnGuid)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            var attributeBrowseNode = node as AEAttributeBrowseNode;
            if (attributeBrowseNode != null)
            {
                var attributeElement = attributeBrowseNode.AttributeElement;
                if (attributeElement != null)
                {
                    if (columnGuid == ColumnGuids.DataType)
                    {
                        // The element's DataType rendered through its own ToString.
                        return attributeElement.DataType.ToString();
                    }
                }
                return null;
            }
            return null;
        }

        public IEnumerable<ToolStripItem> GetContextMenuItems(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            // Not providing a native context menu; leave it to the default parent.
            return Enumerable.Empty<ToolStripItem>();
        }

        public string GetCreateNodeNameHint(object parentNode, Type type)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");
            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            return null;    // use default name
        }

        /// <summary>
        /// No branch filter is provided for any parent.
        /// </summary>
        public object GetDefaultBranchFilter(object parentNode)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");

            #endregion

            return null;
        }

        /// <summary>
        /// No leaf filter is provided for any parent.
        /// </summary>
        public object GetDefaultLeafFilter(object parentNode)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");

            #endregion

            return null;
        }

        /// <summary>
        /// Prefers the element's Description. Without an element it falls back to AttributeId
        /// formatted with the current culture, so an unresolved attribute still shows a label.
        /// </summary>
        public string GetDisplayName(object node, BrowseNodesFormViews view)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            var attributeBrowseNode = node as AEAttributeBrowseNode;
            if (attributeBrowseNode != null)
            {
                var attributeElement = attributeBrowseNode.AttributeElement;
                if (attributeElement != null)
                {
                    return attributeElement.Description;
                }
                return attributeBrowseNode.AttributeId.ToString(CultureInfo.CurrentCulture);
            }
            return null;
        }

        /// <summary>
        /// Matches only the exact AEAttributeBrowseNode type by equality.
        /// </summary>
        public string GetTypeName(Type type)
        {
            #region Contracts

            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            if (type == typeof(AEAttributeBrowseNode))
                return Resource1.AEAttributeNodePresentation_GetTypeName_AEAttributeBrowseNode;

            return null;
        }

        /// <summary>
        /// Hands attribute nodes and the current PresentationScheme to
        /// AEAttributeBrowseNodeContent.GetRichText; other nodes get null.
        /// </summary>
        public string GetInfoText(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            var attributeBrowseNode = node as AEAttributeBrowseNode;
            if (attributeBrowseNode != null)
            {
                return AEAttributeBrowseNodeContent.GetRichText(attributeBrowseNode, this.PresentationScheme);
            }
            return null;
        }

        /// <summary>
        /// Gives no icon per node; the attribute icon comes from GetTypeIconGuids instead.
        /// </summary>
        public IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            // Not any property-specific icon, not considering the address space
            return Enumerable.Empty<Guid?>();
        }

        /// <summary>
        /// Uses exact type equality, unlike GetTypeIconGuids.
        /// </summary>
        public IEnumerable<Guid> GetTypeColumns(Type type)
        {
            #region Contracts

            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            if (type == typeof(AEAttributeBrowseNode))
            {
                return GetAttributeColumns();
            }
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Uses IsSameOrSubclassOf rather than equality, so it can match types that GetTypeColumns
        /// and GetTypeName reject.
        /// </summary>
        public IEnumerable<Guid> GetTypeIconGuids(Type type)
        {
            #region Contracts

            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            return type.IsSameOrSubclassOf(typeof(AEAttributeBrowseNode)) ?
                new[] { AttributeIconGuid } :
                Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Leaves every node's style unchanged and returns false after the argument checks.
        /// </summary>
        public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");
            if (nodeStyle == null)
                throw new ArgumentNullException("nodeStyle");

            #endregion

            return false;
        }

        /// <summary>
        /// Nothing happens after creation beyond the argument check.
        /// </summary>
        public void NodeCreated(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion
        }

        /// <summary>
        /// Nothing happens after an edit beyond the argument check.
        /// </summary>
        public void NodeEdited(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion
        }

        #endregion
    }
}
