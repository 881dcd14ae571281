/*
 * Renders a server browse node as rich text for display, choosing between the full server element
 * and the bare server descriptor. GetMedia is the entry point for callers that ask by media type:
 * it hands the wrapped node to the static GetRichText, which delegates to ServerElementContent or
 * ServerDescriptorContent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.Browsing;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    [ComVisible(false)]
    public class ServerBrowseNodeContent : ContentObject<ServerBrowseNode>
    {
        public ServerBrowseNodeContent([NotNull] ServerBrowseNode serverBrowseNode)
            : base(serverBrowseNode)
        {
            // The base constructor has already received the argument when this check runs, so a
            // null node reaches the base before the exception is thrown.
            if (serverBrowseNode == null)
                throw new ArgumentNullException(nameof(serverBrowseNode));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [NotNull]
        public static string GetRichText([NotNull] ServerBrowseNode serverBrowseNode, [NotNull] PresentationScheme presentationScheme)
        {
            if (serverBrowseNode == null)
                throw new ArgumentNullException(nameof(serverBrowseNode));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));

            ServerElement serverElement = serverBrowseNode.ServerElement;
            // A node that carries gathered server information shows that detail; otherwise only
            // its descriptor is shown.
            var result = serverElement != null
                ? ServerElementContent.GetRichText(serverElement, presentationScheme)
                : ServerDescriptorContent.GetRichText(serverBrowseNode.ServerDescriptor, presentationScheme);

            return result;
        }

        public override ISet<string> MediaTypes
        {
            get
            {
                // A new set is built on each read, so a caller that changes it does not affect
                // later reads.
                var result = new HashSet<string> { "text/richtext" };
                return result;
            }
        }

        public override object GetMedia(string mediaType, object rendering)
        {
            if (mediaType == null)
                throw new ArgumentNullException(nameof(mediaType));

            switch (mediaType)
            {
                case "text/richtext":
                    return GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default);
                default:
                    return null;
            }
        }
    }
}
