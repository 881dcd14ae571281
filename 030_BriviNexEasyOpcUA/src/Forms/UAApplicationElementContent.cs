/*
 * Presents a UAApplicationElement as rich-text content. A caller asks GetMedia for a media type,
 * and the only type it serves, "text/richtext", is routed to the static GetRichText. That method
 * writes six labelled lines, taking the label texts from Resource1 and the text styles from a
 * PresentationScheme.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.Extensions;


namespace BriviNex.EasyOpc.UA.Forms
{
    /// <summary>
    /// Contains extension methods for presentation purposes.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class UAApplicationElementContent : ContentObject<UAApplicationElement>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAApplicationElementContent"/> class.
        /// </summary>
        /// <param name="applicationElement">The element whose content this instance corresponds to.</param>
        public UAApplicationElementContent([NotNull] UAApplicationElement applicationElement)
            : base(applicationElement)
        {
            // The element has already gone to the base constructor; this contract states that it
            // must not be null, with ArgumentNullException as the failure type.
            Contract.Requires<ArgumentNullException>(applicationElement != null, "applicationElement");
        }

        /// <summary>
        /// Gets the rich text for the application element.
        /// </summary>
        /// <param name="applicationElement">The element to create rich text for.</param>
        /// <param name="presentationScheme">The presentation scheme to use when creating the rich text.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [NotNull]
        public static string GetRichText([NotNull] UAApplicationElement applicationElement, [NotNull] PresentationScheme presentationScheme)
        {
            // GetRichText is public and static, so it checks both arguments itself rather than
            // relying on GetMedia, which always supplies a non-null scheme.
            Contract.Requires<ArgumentNullException>(applicationElement != null, "applicationElement");
            Contract.Requires<ArgumentNullException>(presentationScheme != null, "presentationScheme");

            // The using block disposes the builder once the return value has been produced, even
            // though the return sits inside the block.
            using (var richTextBuilder = new RichTextBuilder())
            {
                // Each statement writes one line: the label in LabelStyle, then the value and a
                // line break. Only ApplicationType uses DataStyle, formatted through ToString; the
                // five URI strings use CodeStyle.
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UAEndpointNodePresentation_ApplicationTypeLabel)
                    .SetStyle(presentationScheme.DataStyle).AppendTextLine(applicationElement.ApplicationType.ToString());
                // The order of these blocks is the order of lines in the output, so reordering
                // them changes what readers see.
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UAEndpointNodePresentation_ProductUriLabel)
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(applicationElement.ProductUriString);
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UAEndpointNodePresentation_ApplicationUriLabel)
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(applicationElement.ApplicationUriString);
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UAEndpointNodePresentation_DiscoveryProfileUriLabel)
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(applicationElement.DiscoveryProfileUriString);
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UAEndpointNodePresentation_GatewayUriLabel)
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(applicationElement.GatewayServerUriString);
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.UAEndpointNodePresentation_DiscoveryUriLabel)
                    .SetStyle(presentationScheme.CodeStyle).AppendTextLine(applicationElement.DiscoveryUriString);

                // The result is the builder's accumulated rich text, which is not plain text.
                return richTextBuilder.ToString();
            }
        }

        /// <summary>
        /// Gets set of media types the element can present itself as.
        /// </summary>
        public override ISet<string> MediaTypes => new HashSet<string> {"text/richtext"};

        /// <summary>
        /// Gets the media data for the content.
        /// </summary>
        public override object GetMedia(string mediaType, object rendering)
        {
            // Unlike rendering, mediaType may not be null.
            Contract.Requires<ArgumentNullException>(mediaType != null, "mediaType");

            // The switch compares exactly and with case sensitivity, so "Text/RichText" would not
            // match.
            switch (mediaType)
            {
                case "text/richtext":
                    // A rendering that is null or not a PresentationScheme falls back to
                    // PresentationScheme.Default, so the call never passes a null scheme.
                    return GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default);
            }
            // Any media type not listed in MediaTypes gets null.
            return null;
        }
    }
}
