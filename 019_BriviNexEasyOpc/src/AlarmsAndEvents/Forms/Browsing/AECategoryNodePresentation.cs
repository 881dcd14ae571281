/*
 * Supplies a browse dialog with the text and icon for alarm-and-event category nodes.
 * GetTypeIconGuids maps the AECategoryBrowseNode type and its subclasses to one private GUID, and
 * GetBrowseStateIcons turns that GUID back into the default-document image. GetDisplayName and
 * GetInfoText build their text from the node itself. GetInfoText does so by handing the node and
 * the PresentationScheme property to IAECategoryBrowseNodeContent. The members for creating,
 * editing, columns, filters, context menus and styling check their arguments for null, then return
 * false, null or an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    // ReSharper disable once IdentifierTypo
    /// <summary>
    /// Support for BrowseChooseDialog presentation.
    /// </summary>
    internal class AECategoryNodePresentation : INodePresentation
    {
        #region Construction

        /// <summary>
        /// Construction.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AECategoryNodePresentation()
        {
            // A fresh scheme is assigned here so GetInfoText has a non-null scheme to pass on
            // before any caller sets the property.
            PresentationScheme = new PresentationScheme();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Presentation scheme.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public PresentationScheme PresentationScheme { get; set; }

        #endregion

        #region Standard Methods

        /// <summary>
        /// Creation is declined here, and editing in EditNode below. After the null checks the out
        /// value is null and the result false, so callers must test the result before using the
        /// output.
        /// </summary>
        public bool CreateNode(object parentNode, Type type, out object nodeCreated)
        {
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            if (type == null) throw new ArgumentNullException("type");
            nodeCreated = null;
            return false;
        }

        public bool EditNode(object oldNode, out object newNode)
        {
            if (oldNode == null) throw new ArgumentNullException("oldNode");
            newNode = null;
            return false;
        }

        public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
        {
            // Accepts just the GUID that GetTypeIconGuids returns for category types. It answers
            // with a one-element array holding the default-document image cast to BrowseStateIcon.
            if (iconGuid == CategoryIconGuid)
            {
                return new[] { (BrowseStateIcon)Resources.File_Types_Default_Document };
            }
            // Any other GUID, including one from a different presentation, ends in an
            // ArgumentException naming iconGuid.
            throw new ArgumentException(Resources.GetBrowseStateIcon_UnknownIconGuid, "iconGuid");
        }

        /// <summary>
        /// Guid is a value type, so there is nothing to null-check. No column has parameters, which
        /// matches the empty column lists below.
        /// </summary>
        public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
        {
            return null;
        }

        /// <summary>
        /// Category parents get no extra columns, so GetContent below returns null whatever column
        /// GUID it is given.
        /// </summary>
        public IEnumerable<Guid> GetColumnsForParent(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            return Enumerable.Empty<Guid>();
        }

        public string GetContent(object node, Guid columnGuid)
        {
            if (node == null) throw new ArgumentNullException("node");
            return null;
        }

        /// <summary>
        /// No context-menu entries are offered for any node.
        /// </summary>
        public IEnumerable<System.Windows.Forms.ToolStripItem> GetContextMenuItems(object node)
        {
            if (node == null) throw new ArgumentNullException("node");
            return Enumerable.Empty<System.Windows.Forms.ToolStripItem>();
        }

        public string GetCreateNodeNameHint(object parentNode, Type type)
        {
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            if (type == null) throw new ArgumentNullException("type");
            return null;
        }

        /// <summary>
        /// There is no default branch filter and no default leaf filter. Both filter methods return
        /// null once the parent is known to be non-null.
        /// </summary>
        public object GetDefaultBranchFilter(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            return null;
        }

        public object GetDefaultLeafFilter(object parentNode)
        {
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            return null;
        }

        public string GetDisplayName(object node, BrowseNodesFormViews view)
        {
            if (node == null) throw new ArgumentNullException("node");
            // The as-cast yields null for nodes of other types, and those get a null display name.
            var categoryBrowseNode = node as AECategoryBrowseNode;
            if (categoryBrowseNode != null)
            {
                var categoryElement = categoryBrowseNode.CategoryElement;
                // A loaded category element supplies its Description. Without one, the CategoryId
                // is formatted under the current culture, so a node with no element and CategoryId
                // 5 gets the Resource1 format string with 5 inserted.
                return categoryElement != null ?
                    categoryElement.Description :
                    string.Format(System.Globalization.CultureInfo.CurrentCulture, Resource1.AECategoryNodePresentation_GetDisplayName_CategoryIdFormat, categoryBrowseNode.CategoryId);
            }
            return null;
        }

        public string GetTypeName(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            // This uses exact type equality, so a subclass of AECategoryBrowseNode gets null here
            // even though GetTypeIconGuids still gives it the category icon.
            return type == typeof(AECategoryBrowseNode) ? Resource1.AECategoryNodePresentation_GetTypeName_AECategoryBrowseNode : null;
        }

        public string GetInfoText(object node)
        {
            if (node == null) throw new ArgumentNullException("node");
            // Casts to the IAECategoryBrowseNode interface rather than the concrete class checked
            // in GetDisplayName, so any node implementing it gets rich info text.
            var categoryBrowseNode = node as IAECategoryBrowseNode;
            return categoryBrowseNode == null ? null : IAECategoryBrowseNodeContent.GetRichText(categoryBrowseNode, PresentationScheme);
        }

        public IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            // Icons come from the node's type through GetTypeIconGuids, so no per-node icon GUIDs
            // are added.
            if (node == null) throw new ArgumentNullException("node");
            return Enumerable.Empty<Guid?>();
        }

        /// <summary>
        /// Returns columns for given type.
        /// </summary>
        /// <param name="type">Type for which to return the columns.</param>
        /// <returns>Enumerable of column GUIDs.</returns>
        public IEnumerable<Guid> GetTypeColumns(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Returns icon GUIDs for given type.
        /// </summary>
        /// <param name="type">Type for which to return the icon GUIDs.</param>
        /// <returns>Hierarchy-ordered enumerable of node icon GUIDs.</returns>
        public IEnumerable<Guid> GetTypeIconGuids(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            // IsSameOrSubclassOf lets derived node types share the category icon.
            return type.IsSameOrSubclassOf(typeof(AECategoryBrowseNode)) ?
                new[] { CategoryIconGuid } :
                Enumerable.Empty<Guid>();
        }

        public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
        {
            // Both arguments must be non-null. The method then returns false without touching
            // nodeStyle.
            if (node == null) throw new ArgumentNullException("node");
            if (nodeStyle == null) throw new ArgumentNullException("nodeStyle");
            return false;
        }

        public void NodeCreated(object node)
        {
            // The node is only validated. Nothing follows creation here, or editing in NodeEdited.
            if (node == null) throw new ArgumentNullException("node");
        }

        public void NodeEdited(object node)
        {
            if (node == null) throw new ArgumentNullException("node");
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The key that ties GetTypeIconGuids to GetBrowseStateIcons. Both read this field, so
        /// changing it keeps the two in step.
        /// </summary>
        private static readonly Guid CategoryIconGuid = new Guid(0x093650B0, 0x75E8, 0x4EB9, 0x86, 0xE1, 0x6A, 0x49, 0x3C, 0x9B, 0xFE, 0x4F);

        #endregion
    }
}
