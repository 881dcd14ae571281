/*
 * Presents an OPC computer browse node as rich text. GetRichText takes the text that
 * ComputerBrowseNodeContent builds for the same node and appends a line naming the node's
 * technologies. GetMedia serves that text for the single media type it advertises and returns null
 * for every other type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.Browsing;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Content object that presents an
    /// <see cref="OpcComputerBrowseNode"/> as rich text.
    /// </summary>
    [ComVisible(false)]
    public class OpcComputerBrowseNodeContent : ContentObject<OpcComputerBrowseNode>
    {
        #region Creation

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpcComputerBrowseNodeContent([NotNull] OpcComputerBrowseNode opcComputerBrowseNode)
            : base(opcComputerBrowseNode)
        {
            // Rejects a null node at construction, so the Data later passed to GetRichText is
            // expected to be non-null.
            Contract.Requires<System.ArgumentNullException>(opcComputerBrowseNode != null, "opcComputerBrowseNode");
        }

        #endregion

        #region Object Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [NotNull]
        public static string GetRichText(
            [NotNull] OpcComputerBrowseNode opcComputerBrowseNode,
            [NotNull] PresentationScheme presentationScheme)
        {
            Contract.Requires<System.ArgumentNullException>(opcComputerBrowseNode != null, "opcComputerBrowseNode");
            Contract.Requires<System.ArgumentNullException>(presentationScheme != null, "presentationScheme");

            // Seeds the builder with the generic computer description, so the technologies line
            // always comes after the base content.
            using (var richTextBuilder = new RichTextBuilder(ComputerBrowseNodeContent.GetRichText(opcComputerBrowseNode, presentationScheme)))
            {
                // The label and the value use separate styles from the scheme. AppendTextLine ends
                // the line so that later appended text starts fresh.
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle)
                    .AppendText(Resource1.OpcComputerBrowseNodeContent_GetRichText_TechnologiesLabel)
                    .SetStyle(presentationScheme.DataStyle)
                    .AppendTextLine(opcComputerBrowseNode.Technologies.GetDisplayText());
                // The builder is disposed when the using block exits, so the string must be taken
                // inside it.
                return richTextBuilder.ToString();
            }
        }

        public override ISet<string> MediaTypes
        {
            get
            {
                // A new set is built on each get, so a caller that changes the returned set does
                // not affect other callers.
                return new HashSet<string> { "text/richtext" };
            }
        }

        public override object GetMedia(string mediaType, object rendering)
        {
            Contract.Requires<System.ArgumentNullException>(mediaType != null, "mediaType");
            // The switch compares exact strings, so a media type differing only in case falls to
            // the default branch.
            switch (mediaType)
            {
                case "text/richtext":
                {
                    // Any rendering that is not a PresentationScheme, null included, falls back to
                    // PresentationScheme.Default.
                    var presentationScheme = (rendering as PresentationScheme) ?? PresentationScheme.Default;
                    return GetRichText(Data, presentationScheme);
                }
                default:
                {
                    // A null return tells the caller the media type is not offered; no exception
                    // is thrown.
                    return null;
                }
            }
        }

        #endregion
    }
}
