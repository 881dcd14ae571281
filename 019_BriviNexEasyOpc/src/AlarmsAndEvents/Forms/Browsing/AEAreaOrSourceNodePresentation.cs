/*
 * Supplies the browse-tree look of alarms-and-events area and source nodes: display names, icons,
 * info text, default filters and an italic font for the root. Nodes arrive as plain objects and
 * are recognized by casting to IAENodeBrowseNode, AENodeBrowseNode or IServerBrowseNode; any other
 * object gets null, false or an empty sequence. DetermineNodeAttributes is shared by the icon and
 * style methods to decide whether a node is handled and whether it is the root. ProvideFilter is
 * shared by the branch and leaf filter methods. Icon GUIDs handed out by GetNodeIconGuids are
 * turned back into images by GetBrowseStateIcons.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Attributes;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.Forms.Browsing;
using BriviNex.EasyOpc.Properties;
using Resources = BriviNex.EasyOpc.Properties.Resources;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    internal class AEAreaOrSourceNodePresentation : INodePresentation
    {
        #region Icon GUIDs

        /// <summary>
        /// Icon key for area elements; GetNodeIconGuids returns it and GetBrowseStateIcons maps it
        /// to the orange folder image.
        /// </summary>
        private static readonly Guid AreaIconGuid =
            new Guid("{6302E4A5-0E5B-4D0A-8839-10E28F9B6279}");
        /// <summary>
        /// Icon key for the root node, mapped to the filled-square folder image.
        /// </summary>
        private static readonly Guid RootIconGuid =
            new Guid("{3C6E4239-2323-4675-94FD-58C6D3B93353}");
        /// <summary>
        /// Icon key for source elements, mapped to the chat image.
        /// </summary>
        private static readonly Guid SourceIconGuid =
            new Guid("{016A0936-143A-4C42-95A9-68C6A0F4540A}");

        #endregion

        #region Private methods

        /// <summary>
        /// Returns true only for an IAENodeBrowseNode, taking isRoot from its NodeElement when one
        /// exists and otherwise from its NodeDescriptor; for any other object it returns false with
        /// isRoot left false.
        /// </summary>
        private static bool DetermineNodeAttributes([NotNull] object node, out bool isRoot)
        {
            isRoot = false;

            var aeNodeBrowseNode = node as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
            {
                var aeNodeElement = aeNodeBrowseNode.NodeElement;
                if (aeNodeElement != null)
                {
                    isRoot = aeNodeElement.IsRoot;
                    return true;
                }
                var aeNodeDescriptor = aeNodeBrowseNode.NodeDescriptor;
                isRoot = aeNodeDescriptor.IsRoot;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether a parent gets an AENodeBrowseFilter. For an AE node parent this is true
        /// when it has no NodeElement or the element is an area, so a parent that is a source
        /// element gets no filter.
        /// </summary>
        private static bool ProvideFilter([NotNull] object parentNode)
        {
            var aeNodeBrowseNode = parentNode as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
            {
                // The node we depend upon is in the address space
                var aeNodeElement = aeNodeBrowseNode.NodeElement;
                return (aeNodeElement == null) || aeNodeElement.IsArea;
            }
            // A server parent qualifies only when its ServerElement exists.
            var serverBrowseNode = parentNode as IServerBrowseNode;
            if (serverBrowseNode != null)
            {
                var serverElement = serverBrowseNode.ServerElement;
                // Bit test: the result is nonzero only when the ConditionRelated flag is among the
                // server's category families.
                return (serverElement != null) && ((serverElement.ServerCategories.Families & AeServerCategoryFamilies.ConditionRelated) != 0);
            }
            return false;
        }

        #endregion

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEAreaOrSourceNodePresentation()
        {
            // Starts with a default scheme so GetInfoText has one to pass on before any caller
            // sets it.
            this.PresentationScheme = new PresentationScheme();
        }

        #region Public Properties

        /// <summary>
        /// Formatting scheme handed to the rich-text builder in GetInfoText; its attributes declare
        /// null as not allowed.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public PresentationScheme PresentationScheme
        { get; set; }

        #endregion

        #region INodePresentation Members

        /// <summary>
        /// Creation is declined: the arguments are still checked, then false is returned with
        /// nodeCreated null.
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
        /// Editing is declined the same way, with newNode null.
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
        /// Each of the three icon keys maps to a one-image array. Any other GUID throws
        /// ArgumentException, so only keys from GetNodeIconGuids may be passed here.
        /// </summary>
        public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
        {
            if (iconGuid == AreaIconGuid)
                    return new BrowseStateIcon[] { Resources.Places_folder_orange };
            if (iconGuid == RootIconGuid)
                    return new BrowseStateIcon[] { Resources.Places_folder_orange_square_little_filled_black };
            if (iconGuid == SourceIconGuid)
                    return new BrowseStateIcon[] { Resources.Chat_orange };

            throw new ArgumentException(Resources.GetBrowseStateIcon_UnknownIconGuid, "iconGuid");
        }

        /// <summary>
        /// No column is described here, so every column GUID gives null.
        /// </summary>
        public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
        {
            return null;
        }

        public IEnumerable<Guid> GetColumnsForParent(object parentNode)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");

            #endregion

            // Do not pretend that we know any column. This node is a leaf only by exception.
            return Enumerable.Empty<Guid>();
        }

        public string GetContent(object node, Guid columnGuid)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            // Do not pretend that we know any column. This node is a leaf only by exception.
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
        /// Each call builds a new AENodeBrowseFilter instance when ProvideFilter agrees, so callers
        /// never share one; otherwise it returns null.
        /// </summary>
        public object GetDefaultBranchFilter(object parentNode)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");

            #endregion

            return ProvideFilter(parentNode) ? new AENodeBrowseFilter() : null;
        }

        /// <summary>
        /// Uses the same ProvideFilter decision as the branch filter, so branches and leaves are
        /// filtered alike.
        /// </summary>
        public object GetDefaultLeafFilter(object parentNode)
        {
            #region Contracts

            if (parentNode == null)
                throw new ArgumentNullException("parentNode");

            #endregion

            return ProvideFilter(parentNode) ? new AENodeBrowseFilter() : null;
        }

        /// <summary>
        /// Looks for a name in this order: the NodeElement (unless the view is FilteredElement),
        /// then the descriptor's root flag, QualifiedName and BrowsePath. For example, a descriptor
        /// with no QualifiedName but a BrowsePath shows BrowsePath.ToString(). Objects that are not
        /// AE nodes get null.
        /// </summary>
        public string GetDisplayName(object node, BrowseNodesFormViews view)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            var aeNodeBrowseNode = node as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
            {
                // Not using the NodeElement if the view is Element (the element should not appear in such case)
                if (view != BrowseNodesFormViews.FilteredElement)
                {
                    // The node we depend upon is in the address space
                    var aeNodeElement = aeNodeBrowseNode.NodeElement;
                    // For a root element the localized root text stands in for the element's own
                    // name.
                    if (aeNodeElement != null)
                    {
                        // There is a NodeElement
                        return aeNodeElement.IsRoot ? Resource1.OpcAEAreasAndSourcesDialog_RootElementText : aeNodeElement.Name;
                    }
                }
                // Either there is no NodeElement, or it is not possible to use it at the moment.
                var aeNodeDescriptor = aeNodeBrowseNode.NodeDescriptor;
                // Reached when there is no element or the view is FilteredElement; the
                // descriptor's root flag is checked before any name.
                if (aeNodeDescriptor.IsRoot)
                {
                    return Resource1.OpcAEAreasAndSourcesDialog_RootElementText;
                }
                if (aeNodeDescriptor.QualifiedName != null)
                {
                    return aeNodeDescriptor.QualifiedName;
                }
                // The last fallback; when neither QualifiedName nor BrowsePath is set, the method
                // returns null.
                if (aeNodeDescriptor.BrowsePath != null)
                {
                    return aeNodeDescriptor.BrowsePath.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Matches only the exact AENodeBrowseNode type by equality, so a subclass gets null.
        /// </summary>
        public string GetTypeName(Type type)
        {
            #region Contracts

            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            if (type == typeof(AENodeBrowseNode))
                    return Resource1.AEAreaOrSourceNodePresentation_GetTypeName_AENodeBrowseNode;

            return null;
        }

        /// <summary>
        /// Hands AE nodes and the current PresentationScheme to
        /// IAENodeBrowseNodeContent.GetRichText; other nodes get null.
        /// </summary>
        public string GetInfoText(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            var aeNodeBrowseNode = node as IAENodeBrowseNode;
            if (aeNodeBrowseNode != null)
            {
                return IAENodeBrowseNodeContent.GetRichText(aeNodeBrowseNode, this.PresentationScheme);
            }

            return null;
        }

        /// <summary>
        /// Root nodes get RootIconGuid. Other handled nodes get AreaIconGuid or SourceIconGuid from
        /// their NodeElement, or no icon when the element is missing or neither area nor source.
        /// </summary>
        public IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");

            #endregion

            bool isRoot;
            if (!DetermineNodeAttributes(node, out isRoot))
            {
                // No special icon
                return Enumerable.Empty<Guid?>();
            }

            if (isRoot)
            {
                return new Guid?[] { RootIconGuid };
            }

            // Seems to be rooted in the address space - determine whether the node represents an Area or Source element
            var aeNodeBrowseNode = node as AENodeBrowseNode;
            // This cast targets the concrete AENodeBrowseNode class, so an IAENodeBrowseNode of
            // another class that is not the root gets no icon.
            if (aeNodeBrowseNode != null)
            {
                // The node we depend upon is in the address space
                var aeNodeElement = aeNodeBrowseNode.NodeElement;
                if (aeNodeElement != null)
                {
                    // Area is tested before source, so an element flagged as both shows the area
                    // icon.
                    if (aeNodeElement.IsArea)
                    {
                        return new Guid?[] { AreaIconGuid };
                    }
                    if (aeNodeElement.IsSource)
                    {
                        return new Guid?[] { SourceIconGuid };
                    }
                }
                return Enumerable.Empty<Guid?>();
            }
            return Enumerable.Empty<Guid?>();
        }

        public IEnumerable<Guid> GetTypeColumns(Type type)
        {
            #region Contracts

            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            // Do not pretend that we know any column. This node is a leaf only by exception.
            return Enumerable.Empty<Guid>();
        }

        public IEnumerable<Guid> GetTypeIconGuids(Type type)
        {
            #region Contracts

            if (type == null)
                throw new ArgumentNullException("type");

            #endregion

            // Not any property iteconGuid supported, not considering the address space
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Italicizes only the root node and returns true just in that case, telling the caller the
        /// style was changed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
        {
            #region Contracts

            if (node == null)
                throw new ArgumentNullException("node");
            if (nodeStyle == null)
                throw new ArgumentNullException("nodeStyle");

            #endregion

            // Check whether the node is rooted in an address space
            bool isRoot;
            if (!DetermineNodeAttributes(node, out isRoot))
            {
                // No special node style
                return false;
            }
            // The Font(prototype, style) constructor sets the style to exactly Italic, so other
            // styles on the prototype, such as bold, are dropped.
            if (isRoot)
            {
                // The root element is italicized
                nodeStyle.Font = new Font(nodeStyle.Font, FontStyle.Italic);
                return true;
            }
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
