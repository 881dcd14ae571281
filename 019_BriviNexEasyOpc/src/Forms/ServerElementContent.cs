/*
 * Renders a ServerElement as rich text, as labelled lines for technology, implemented categories,
 * vendor, ProgIDs, CLSID and URL. Each label comes from Resource1, and its style comes from the
 * caller's PresentationScheme. GetMedia serves the one supported media type by passing the wrapped
 * element to the static GetRichText. ServerBrowseNodeContent also calls GetRichText directly when
 * a browse node holds a server element.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.Forms.Browsing;

#endregion

namespace BriviNex.EasyOpc.Forms
{
    [ComVisible(false)]
    public class ServerElementContent : ContentObject<ServerElement>
    {
        public ServerElementContent([NotNull] ServerElement serverElement)
            : base(serverElement)
        {
            if (serverElement == null)
                throw new ArgumentNullException(nameof(serverElement));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static string GetRichText([NotNull] ServerElement serverElement, [NotNull] PresentationScheme presentationScheme)
        {
            if (serverElement == null)
                throw new ArgumentNullException(nameof(serverElement));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));

            // The builder is disposed when the block exits, after ToString has produced the
            // returned text.
            using (var richTextBuilder = new RichTextBuilder())
            {
                // Each pair sets the label style and appends the label without a line break, then
                // switches style and appends the value with a line break, so label and value share
                // one line.
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.ServerElementContent_GetRichText_TechnologyLabel);
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(serverElement.Technology.GetDisplayText());

                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_ImplementsLabel);
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(serverElement.ServerCategories.ToString());

                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_VendorLabel);
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(serverElement.Vendor);

                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_ProgIdLabel);
                // Identifiers (ProgID, version-independent ProgID, CLSID and URL) use CodeStyle,
                // while the descriptive values above use DataStyle.
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendTextLine(serverElement.ProgId);

                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_VersionIndependentProgIdLabel);
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendTextLine(serverElement.VersionIndependentProgId);

                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_ClsidLabel);
                // For a Guid, the "B" format writes the hyphenated value enclosed in braces.
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendTextLine(serverElement.Clsid.ToString("B"));

                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_UrlLabel);
                // AppendText is used here rather than AppendTextLine, so the result ends with the
                // URL and has no trailing line break.
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendText(serverElement.UrlString);

                return richTextBuilder.ToString();
            }
        }

        public override ISet<string> MediaTypes
        {
            get
            {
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
                    // A rendering that is null or not a PresentationScheme falls back to
                    // PresentationScheme.Default, and any media type other than rich text yields
                    // null.
                    return GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default);
                default:
                    return null;
            }
        }
    }
}
