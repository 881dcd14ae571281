/*
 * Tells a browse dialog how to label and draw alarm-and-event condition nodes. A condition node's
 * display name is its Name, and its info text is rich text that AEConditionBrowseNodeContent
 * builds with the PresentationScheme property. GetTypeIconGuids hands out one private GUID for
 * AEConditionBrowseNode and derived types, and GetBrowseStateIcons resolves that GUID to the
 * orange-flag image. Node creation, editing, columns, filters, context menus and style changes are
 * all declined after null checks on their arguments.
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
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    // ReSharper disable once IdentifierTypo
    /// <summary>
    /// Support for BrowseChooseDialog presentation.
    /// </summary>
    internal class AEConditionNodePresentation : INodePresentation
    {
        #region Construction

        /// <summary>
        /// Construction.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEConditionNodePresentation()
        {
            // The constructor gives the property a default scheme, so GetInfoText can format text
            // without the caller configuring one first.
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
        /// After validation, this reports false with nodeCreated set to null. EditNode below
        /// answers the same way, so a caller must check the result before reading the out value.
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
            // The only GUID accepted is the one GetTypeIconGuids produces. It maps to a
            // single-element array with the orange flag image converted to BrowseStateIcon.
            if (iconGuid == ConditionIconGuid)
            {
                return new[] { (BrowseStateIcon)Resources.flag_orange };
            }
            // An unrecognised GUID raises ArgumentException with iconGuid as the parameter name
            // instead of returning an empty sequence.
            throw new ArgumentException(Resources.GetBrowseStateIcon_UnknownIconGuid, "iconGuid");
        }

        /// <summary>
        /// There is no null check because Guid is a value type. Parameters are null for every
        /// column, since condition parents list no columns.
        /// </summary>
        public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
        {
            return null;
        }

        /// <summary>
        /// With no columns listed, GetContent below has nothing to fill and returns null for any
        /// non-null node.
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
        /// Condition nodes get an empty context menu.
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
        /// Neither a branch nor a leaf default filter is supplied. Each filter method returns null
        /// after rejecting a null parent.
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
            var aeConditionNode = node as AEConditionBrowseNode;
            // Other node types yield null. A condition node shows its Name as stored, with no
            // fallback like the category presentation's id formatting.
            return aeConditionNode == null ? null : aeConditionNode.Name;
        }

        public string GetTypeName(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            // Only the exact AEConditionBrowseNode type is named. A derived type gets null here
            // while still receiving the flag icon from GetTypeIconGuids.
            return type == typeof(AEConditionBrowseNode) ? Resource1.AEConditionNodePresentation_GetTypeName_AEConditionBrowseNode : null;
        }

        public string GetInfoText(object node)
        {
            if (node == null) throw new ArgumentNullException("node");
            // Info text requires the same concrete class as the display name. Any other node gets
            // null instead of rich text.
            var aeConditionNode = node as AEConditionBrowseNode;
            return aeConditionNode == null ? null : AEConditionBrowseNodeContent.GetRichText(aeConditionNode, PresentationScheme);
        }

        public IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            // No per-node icon GUIDs are given, so the icon depends only on the node's type.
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
            // Derived condition node types also map to ConditionIconGuid through
            // IsSameOrSubclassOf.
            return type.IsSameOrSubclassOf(typeof(AEConditionBrowseNode)) ?
                new[] { ConditionIconGuid } :
                Enumerable.Empty<Guid>();
        }

        public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
        {
            // Both arguments are validated, then false is returned and nodeStyle is left
            // unchanged.
            if (node == null) throw new ArgumentNullException("node");
            if (nodeStyle == null) throw new ArgumentNullException("nodeStyle");
            return false;
        }

        public void NodeCreated(object node)
        {
            // Only the null check runs. NodeEdited below does the same for edited nodes.
            if (node == null) throw new ArgumentNullException("node");
        }

        public void NodeEdited(object node)
        {
            if (node == null) throw new ArgumentNullException("node");
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// GetTypeIconGuids emits this value and GetBrowseStateIcons matches against it. Both use
        /// this one field, so they cannot drift apart.
        /// </summary>
        private static readonly Guid ConditionIconGuid = new Guid(0x109DF29B, 0x0E58, 0x4950, 0xB2, 0x25, 0x80, 0xF1, 0xBB, 0x8B, 0x07, 0x88);

        #endregion
    }
}
