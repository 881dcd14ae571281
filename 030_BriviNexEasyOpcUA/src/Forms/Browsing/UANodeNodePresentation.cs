using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Extensions;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Node presentation for the <see cref="UANodeBrowseNode"/> type.
    /// </summary>
    class UANodeNodePresentation : INodePresentation
    {
        /// <summary>
        /// Ties together GetTypeColumns, GetColumnParameters and GetContent, which must all use
        /// this same value.
        /// </summary>
        private static readonly Guid BrowsePathColumnGuid = new Guid("{4F1A8FB7-1B1B-495F-A376-40B57AEE554A}");

        /// <summary>
        /// Every icon GUID returned by GetNodeIconGuids must be handled in GetBrowseStateIcons,
        /// which throws for any other.
        /// </summary>
        private static readonly Guid FolderIconGuid =  new Guid("{42ACDAE7-6D13-47A5-A6A4-10143F892449}");
        private static readonly Guid DataVariableIconGuid = new Guid("{622712CE-6B27-4604-BF6A-93E0C7535B0D}");
        private static readonly Guid PropertyIconGuid = new Guid("{47EE384B-F3C4-488D-8FE4-346188CDC3F8}");

        /// <summary>
        /// Returns false, with both flags false, for nodes that are not IUANodeBrowseNode.
        /// hasDisplayName is true whenever a node element is present, without looking at its
        /// DisplayName. hasBrowseName is true when the element has a non-null BrowseName or the
        /// descriptor holds a non-null browse path.
        /// </summary>
        private static bool DetermineNodeAttributes([NotNull] object node, out bool hasDisplayName, out bool hasBrowseName)
        {
            hasDisplayName = false;
            hasBrowseName = false;

            var uaNode = node as IUANodeBrowseNode;
            if (uaNode == null)
                return false;

            UANodeElement nodeElement = uaNode.NodeElement;
            if (nodeElement != null)
            {
                hasDisplayName = true;
                if (!nodeElement.BrowseName.IsNull)
                    hasBrowseName = true;
            }

            // BrowsePath is read only when HasBrowsePath says the descriptor holds one.
            if (uaNode.NodeDescriptor.HasBrowsePath)
            {
                UABrowsePath browsePath = uaNode.NodeDescriptor.BrowsePath;
                if (!browsePath.IsNull)
                    hasBrowseName = true;
            }

            return true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UANodeNodePresentation()
        {
            // Set here so GetInfoText and ModifyNodeStyle have a scheme from the start.
            PresentationScheme = new PresentationScheme();
        }

        /// <summary>
        /// The presentation scheme the data type uses.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public PresentationScheme PresentationScheme { get; set; }

        /// <summary>
        /// Creates a new node.
        /// </summary>
        /// <param name="parentNode">Parent node for the node to be created.</param>
        /// <param name="type">Node type to create.</param>
        /// <param name="nodeCreated">The created node.</param>
        /// <returns>
        ///   <see langword="true" /> if the session is successful (and node has been created);
        ///   <see langword="false" /> otherwise.
        /// </returns>
        public bool CreateNode(object parentNode, Type type, out object nodeCreated)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // Node creation is not supported, but the out value must still be assigned before
            // returning false.
            nodeCreated = null;
            return false;
        }

        /// <summary>
        /// Edits a node.
        /// </summary>
        /// <param name="oldNode">The node before editing.</param>
        /// <param name="newNode">The node as edited.</param>
        /// <returns>
        ///   <see langword="true" /> if the session is successful (and node has been edited);
        ///   <see langword="false" /> otherwise.
        /// </returns>
        public bool EditNode(object oldNode, out object newNode)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(oldNode != null, nameof(oldNode));

            // Editing is not supported either; the out value is assigned for the same reason.
            newNode = null;
            return false;
        }

        /// <summary>
        /// Returns icon representations for the specified icon GUID.
        /// </summary>
        /// <param name="iconGuid">The icon GUID to return the icons for.</param>
        /// <returns>A sequence of browse state icons. May return an empty sequence.</returns>
        public IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid)
        {
            // Maps each icon GUID from GetNodeIconGuids to its image.
            if (iconGuid == FolderIconGuid)
                return new BrowseStateIcon[] { Resource1.Places_folder_green };
            if (iconGuid == DataVariableIconGuid)
                return new BrowseStateIcon[] { Resource1.tag_green };
            if (iconGuid == PropertyIconGuid)
                return new BrowseStateIcon[] { Resource1.Properties };

            // Any other GUID throws rather than returning an empty sequence.
            throw new ArgumentException(Resource1.GetBrowseStateIcon_UnknownIconGuid, nameof(iconGuid));
        }

        /// <summary>
        /// Returns the column parameters for the specified GUID.
        /// </summary>
        /// <param name="columnGuid">The column GUID.</param>
        /// <returns>The column parameters, or <see langword="null" /> if no parameters could be returned.</returns>
        public BrowseColumnParameters GetColumnParameters(Guid columnGuid)
        {
            // Only the browse-path column is known here. It is 400 wide and shown in the details
            // view.
            if (columnGuid == BrowsePathColumnGuid)
                return new BrowseColumnParameters(Resource1.UANodeNodePresentation_BrowsePathColumnHeader, 400)
                {
                    View = BrowseNodesFormViews.Details
                };
            // Null for any column this presentation does not define.
            return null;
        }

        /// <summary>
        /// Returns the column GUIDs for the specified parent node.
        /// </summary>
        /// <param name="parentNode">The parent node.</param>
        /// <returns>A sequence of column GUIDs. May return an empty sequence.</returns>
        public IEnumerable<Guid> GetColumnsForParent(object parentNode)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));

            // No per-parent columns; the browse-path column is supplied through GetTypeColumns
            // instead.
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Returns the content for the given node and column.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="columnGuid">The column GUID.</param>
        /// <returns>
        ///   The content for the node and column, or <see langword="null" /> if no content could be returned.
        /// </returns>
        public string GetContent(object node, Guid columnGuid)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            // Non-UA nodes and nodes without an element get an empty cell, not null. Null is kept
            // for columns other than the browse path.
            if (columnGuid == BrowsePathColumnGuid)
            {
                var uaNode = node as IUANodeBrowseNode;
                if (uaNode == null)
                    return "";

                UANodeElement nodeElement = uaNode.NodeElement;
                if (nodeElement != null)
                    return nodeElement.BrowsePath.ToString();
                else
                    return "";
            }

            return null;
        }

        /// <summary>
        /// Returns the UI context menu items for the given node.
        /// </summary>
        /// <param name="node">Node to return the context menu items for.</param>
        /// <returns>A sequence of context menu items.</returns>
        public IEnumerable<ToolStripItem> GetContextMenuItems(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            return Enumerable.Empty<ToolStripItem>();
        }

        /// <summary>
        /// Returns a suggestion of the node name to create under the given parent.
        /// </summary>
        /// <param name="parentNode">The parent node to create the node under.</param>
        /// <param name="type">The type of node to create.</param>
        /// <returns>
        /// A new node name suggestion, or <see langword="null" /> if this function is not supported.
        /// </returns>
        public string GetCreateNodeNameHint(object parentNode, Type type)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            return null;
        }

        /// <summary>
        /// Returns a default filter for the "branch" part of the tree nodes.
        /// </summary>
        /// <param name="parentNode">The node for which the filter should be created.</param>
        /// <returns>
        /// The filter, or <see langword="null" /> if there's no suggestion for the default filter to use.
        /// </returns>
        public object GetDefaultBranchFilter(object parentNode)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));

            return null;
        }

        /// <summary>
        /// Returns a default filter for the "leaf" part of the tree nodes.
        /// </summary>
        /// <param name="parentNode">The node for which the filter should be created.</param>
        /// <returns>
        /// The filter, or <see langword="null" /> if there's no suggestion for the default filter to use.
        /// </returns>
        public object GetDefaultLeafFilter(object parentNode)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(parentNode != null, nameof(parentNode));

            return null;
        }

        /// <summary>
        /// Returns node name for the specified node.
        /// </summary>
        /// <param name="node">The node to return the name for.</param>
        /// <param name="view">The <see cref="BrowseNodesFormViews" /> context to return the infotext for.</param>
        /// <returns>The owner-specific node name, or <see langword="null" /> if not supported.</returns>
        public string GetDisplayName(object node, BrowseNodesFormViews view)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            // Fallback order: element display name, then the target name of the last browse-path
            // element, or the path's starting node ID when the path is empty, then the node ID.
            // Returns null when none applies or the node is not IUANodeBrowseNode.
            var uaNode = node as IUANodeBrowseNode;
            if (uaNode != null)
            {
                UANodeElement nodeElement = uaNode.NodeElement;
                if (nodeElement != null)
                    return nodeElement.DisplayName;
                UANodeDescriptor nodeDescriptor = uaNode.NodeDescriptor;
                if (nodeDescriptor.HasBrowsePath)
                {
                    UABrowsePath browsePath = nodeDescriptor.BrowsePath;
                    // An empty path has no last element, so its starting node ID is used as the
                    // name.
                    if (browsePath.IsEmpty)
                        return browsePath.StartingNodeId.ToString();
                    else
                        return (string) browsePath.GetLastElement().TargetName;
                }
                // Reached only when the descriptor has no browse path.
                if (nodeDescriptor.HasNodeId)
                {
                    UANodeId nodeId = nodeDescriptor.NodeId;
                    return nodeId.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the information text for the given node.
        /// </summary>
        /// <param name="node">Node to return the information for.</param>
        /// <returns>
        ///   The information text for the node, or <see langword="null" />
        ///   if there is no information text to show.
        /// </returns>
        public string GetInfoText(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            // Non-UA nodes get no information text.
            var uaNode = node as IUANodeBrowseNode;
            if (uaNode != null)
                return IUANodeBrowseNodeContent.GetRichText(uaNode, PresentationScheme);

            return null;
        }

        /// <summary>
        /// Returns icon GUIDs for the specified node.
        /// </summary>
        /// <param name="node">The node to return the icon GUIDs for.</param>
        /// <returns>The sequence of GUIDs, or <see langword="null"/> if no GUIDs can be returned.</returns>
        /// <remarks>
        /// The GUIDs can also be <c>null</c>. This denotes "start of the next navigation level".
        /// It can be used e.g. in case of a dynamic node that is capable of switching between dissimilar navigation levels.
        /// </remarks>
        public IEnumerable<Guid?> GetNodeIconGuids(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            // Tests the concrete UANodeBrowseNode, not the interface used elsewhere, so other
            // IUANodeBrowseNode implementations get an empty sequence.
            var uaNode = node as UANodeBrowseNode;
            if (uaNode != null)
            {
                UANodeElement nodeElement = uaNode.NodeElement;
                if (nodeElement != null)
                {
                    switch (nodeElement.NodeClass)
                    {
                        // Variables that are properties get the property icon; other variables get
                        // the data-variable icon.
                        case UANodeClass.Variable:

                            if (nodeElement.IsProperty())
                                return new Guid?[] { PropertyIconGuid };
                            return new Guid?[] { DataVariableIconGuid };

                        // Every other node class is shown as a folder.
                        default:
                            return new Guid?[] { FolderIconGuid };
                    }
                }

                // Without a node element the class is unknown, so the folder icon is used.
                return new Guid?[] { FolderIconGuid };
            }

            return Enumerable.Empty<Guid?>();
        }

        /// <summary>
        /// Returns icon GUIDs for the specified type.
        /// </summary>
        /// <param name="type">The type to return the icon GUIDs for (may be unknown).</param>
        /// <returns>The sequence of GUIDs, or <see langword="null"/> if no GUIDs can be returned.</returns>
        /// <remarks>
        /// The GUIDs can also be <c>null</c>. This denotes "start of the next navigation level".
        /// It can be used e.g. in case of a dynamic node that is capable of switching between dissimilar navigation levels.
        /// </remarks>
        public IEnumerable<Guid> GetTypeIconGuids(Type type)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // If we know the type, we could specify it based on the information on the node,
            // but that would be a ridiculous waste of time and resources.
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Returns extra columns needed for the given object type.
        /// </summary>
        /// <param name="type">The type to return the columns for (may be unknown).</param>
        /// <returns>The sequence of column GUIDs, or <see langword="null" /> if no columns can be returned.</returns>
        public IEnumerable<Guid> GetTypeColumns(Type type)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // Every type, known or not, gets the browse-path column.
            return new[] { BrowsePathColumnGuid };
        }

        /// <summary>
        /// Returns a presentation type name to use on the browse panel.
        /// </summary>
        /// <param name="type">The type to return the name for (may be unknown).</param>
        /// <returns>The human-readable name of the type of node, or <see langword="null" /> if not known.</returns>
        public string GetTypeName(Type type)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // Exact type match: other types, subclasses included, get null.
            if (type == typeof(UANodeBrowseNode))
                return Resource1.UANodeNodePresentation_UANodeBrowseNode_TypeName;

            return null;
        }

        /// <summary>
        /// Modifies the style of a node.
        /// </summary>
        /// <param name="node">The node to modify the style for.</param>
        /// <param name="nodeStates">The node state.</param>
        /// <param name="nodeStyle">The node style to apply modifications to.</param>
        /// <returns>
        ///   <see langword="true" /> if style modification is supported and <see paramref="nodeStyle" /> was modified;
        ///   <see langword="false" /> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool ModifyNodeStyle(object node, BrowseIconStates nodeStates, BrowseNodeStyle nodeStyle)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));
            Contract.Requires<ArgumentNullException>(nodeStyle != null, nameof(nodeStyle));

            bool hasDisplayName;
            bool hasBrowseName;
            // Non-UA nodes are left unstyled.
            if (!DetermineNodeAttributes(node, out hasDisplayName, out hasBrowseName))
                return false;
            // Nodes that have an element keep the default style.
            if (hasDisplayName)
                return false;
            if (hasBrowseName)
            {
                // Italic marks a node with a known browse name but no node element.
                nodeStyle.Font = new Font(nodeStyle.Font, FontStyle.Italic);
                return true;
            }
            else
            {
                // Neither an element nor a browse name is known, so the node is drawn in the
                // scheme's code font.
                nodeStyle.Font = PresentationScheme.CodeStyle.Font;
                return true;
            }
        }

        /// <summary>
        /// Callback notification that the node has been created.
        /// </summary>
        /// <param name="node">Node that has been created.</param>
        public void NodeCreated(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));
        }

        /// <summary>
        /// Callback notification that the node has been edited.
        /// </summary>
        /// <param name="node">Node that has been edited.</param>
        public void NodeEdited(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));
        }
    }
}
