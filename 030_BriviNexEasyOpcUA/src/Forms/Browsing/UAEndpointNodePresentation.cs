using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.IdentityModel;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Node presentation for the <see cref="UAEndpointBrowseNode"/> type.
    /// </summary>
    class UAEndpointNodePresentation : EndpointNodePresentation
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointNodePresentation()
        {
        }

        /// <summary>
        /// Changes the user identity on the node's own descriptor in place. RunDialog takes that
        /// descriptor as its result, so the edit is kept if this node is then selected. Cancel
        /// leaves the identity unchanged.
        /// </summary>
        private static void OnUserIdentityClick([NotNull] IUAEndpointBrowseNode endpointBrowseNode)
        {
            using (var userIdentityDialog = new UserIdentityDialog())
            {
                userIdentityDialog.UserIdentity = endpointBrowseNode.EndpointDescriptor.UserIdentity;
                if (userIdentityDialog.ShowDialog() != DialogResult.OK)
                    return;
                endpointBrowseNode.EndpointDescriptor.UserIdentity = userIdentityDialog.UserIdentity;
            }
        }

        /// <summary>
        /// Returns the UI context menu items for the given node.
        /// </summary>
        /// <param name="node">Node to return the context menu items for.</param>
        /// <returns>A sequence of context menu items.</returns>
        public override IEnumerable<ToolStripItem> GetContextMenuItems(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            // Base items come first. The separator and the user-identity item are added only for
            // UAEndpointBrowseNode.
            var result = base.GetContextMenuItems(node).ToList();
            var endpointBrowseNode = node as UAEndpointBrowseNode;
            if (endpointBrowseNode != null)
            {
                result.Add(new ToolStripSeparator());
                // The handler captures this node, so the menu item always edits the node it was
                // built for.
                result.Add(new ToolStripMenuItem(Resource1.UserIdentityMenuItemText, null, (sender, args) => OnUserIdentityClick(endpointBrowseNode)));
            }
            return result;
        }

        /// <summary>
        /// Returns the information text for the given node.
        /// </summary>
        /// <param name="node">Node to return the information for.</param>
        /// <returns>
        ///   The information text for the node, or <see langword="null" />
        ///   if there is no information text to show.
        /// </returns>
        public override string GetInfoText(object node)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(node != null, nameof(node));

            // Endpoint nodes get rich text in the PresentationScheme; all other nodes fall back to
            // the base.
            var endpointBrowseNode = node as UAEndpointBrowseNode;
            if (endpointBrowseNode != null)
                return UAEndpointBrowseNodeContent.GetRichText(endpointBrowseNode, PresentationScheme);

            return base.GetInfoText(node);
        }

        /// <summary>
        /// Returns a presentation type name to use on the browse panel.
        /// </summary>
        /// <param name="type">The type to return the name for (may be unknown).</param>
        /// <returns>The human-readable name of the type of node, or <see langword="null" /> if not known.</returns>
        public override string GetTypeName(Type type)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(type != null, nameof(type));

            // Exact type match: subclasses of UAEndpointBrowseNode get the base name.
            if (type == typeof(UAEndpointBrowseNode))
                return Resource1.UAEndpointNodePresentation_GetTypeName_UAEndpoint;

            return base.GetTypeName(type);
        }
    }
}
