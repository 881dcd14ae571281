using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>Rich-text content of a host browse node.</summary>
    public class HostBrowseNodeContent : ContentObject<HostBrowseNode>
    {
        public HostBrowseNodeContent([NotNull] HostBrowseNode hostBrowseNode) : base(hostBrowseNode) { }

        [NotNull]
        public static string GetRichText([NotNull] HostBrowseNode hostBrowseNode, [NotNull] PresentationScheme presentationScheme)
        {
            if (hostBrowseNode == null)
                throw new ArgumentNullException(nameof(hostBrowseNode));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));
            using (var builder = new RichTextBuilder())
            {
                builder.SetStyle(presentationScheme.LabelStyle).AppendText("Host name: ")
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(hostBrowseNode.HostName);
                if (hostBrowseNode.HostElement != null)
                    builder.SetStyle(presentationScheme.LabelStyle).AppendText("Host: ")
                        .SetStyle(presentationScheme.DataStyle).AppendTextLine(hostBrowseNode.HostElement.ToString());
                return builder.ToString();
            }
        } // GetRichText

        public override ISet<string> MediaTypes => new HashSet<string> { "text/richtext" };

        public override object GetMedia(string mediaType, object rendering)
        {
            if (mediaType == null)
                throw new ArgumentNullException(nameof(mediaType));
            return (mediaType == "text/richtext") ? GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default) : null;
        } // GetMedia
    } // HostBrowseNodeContent


    /// <summary>Rich-text content of an endpoint browse node.</summary>
    public class EndpointBrowseNodeContent : ContentObject<EndpointBrowseNode>
    {
        public EndpointBrowseNodeContent([NotNull] EndpointBrowseNode endpointBrowseNode) : base(endpointBrowseNode) { }

        [NotNull]
        public static string GetRichText([NotNull] EndpointBrowseNode endpointBrowseNode, [NotNull] PresentationScheme presentationScheme)
        {
            if (endpointBrowseNode == null)
                throw new ArgumentNullException(nameof(endpointBrowseNode));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));
            using (var builder = new RichTextBuilder())
            {
                if (!string.IsNullOrEmpty(endpointBrowseNode.ApplicationName))
                    builder.SetStyle(presentationScheme.LabelStyle).AppendText("Application name: ")
                        .SetStyle(presentationScheme.DataStyle).AppendTextLine(endpointBrowseNode.ApplicationName);
                builder.SetStyle(presentationScheme.LabelStyle).AppendText("Endpoint: ")
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(Convert.ToString(endpointBrowseNode.EndpointDescriptor));
                return builder.ToString();
            }
        } // GetRichText

        public override ISet<string> MediaTypes => new HashSet<string> { "text/richtext" };

        public override object GetMedia(string mediaType, object rendering)
        {
            if (mediaType == null)
                throw new ArgumentNullException(nameof(mediaType));
            return (mediaType == "text/richtext") ? GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default) : null;
        } // GetMedia
    } // EndpointBrowseNodeContent


    /// <summary>Rich-text content of a computer browse node.</summary>
    public class ComputerBrowseNodeContent : ContentObject<ComputerBrowseNode>
    {
        public ComputerBrowseNodeContent([NotNull] ComputerBrowseNode computerBrowseNode) : base(computerBrowseNode) { }

        [NotNull]
        public static string GetRichText([NotNull] ComputerBrowseNode computerBrowseNode, [NotNull] PresentationScheme presentationScheme)
        {
            if (computerBrowseNode == null)
                throw new ArgumentNullException(nameof(computerBrowseNode));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));
            using (var builder = new RichTextBuilder())
            {
                builder.SetStyle(presentationScheme.LabelStyle).AppendText("Computer name: ")
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(computerBrowseNode.ComputerName);
                return builder.ToString();
            }
        } // GetRichText

        public override ISet<string> MediaTypes => new HashSet<string> { "text/richtext" };

        public override object GetMedia(string mediaType, object rendering)
        {
            if (mediaType == null)
                throw new ArgumentNullException(nameof(mediaType));
            return (mediaType == "text/richtext") ? GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default) : null;
        } // GetMedia
    } // ComputerBrowseNodeContent
} // BriviNex.BaseLib.Forms.Browsing
