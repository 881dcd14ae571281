/*
 * Renders an alarms-and-events category browse node as rich text. GetMedia maps the rich-text
 * media type to GetRichText with the wrapped node, using the default scheme when the rendering is
 * not a PresentationScheme. The text always has the category id line. When the node carries a
 * category element, it adds lines counting that element's attributes and conditions, each written
 * as a styled label run followed by a styled data run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "IAE")]
    [ComVisible(false)]
	public class IAECategoryBrowseNodeContent : ContentObject<IAECategoryBrowseNode>
	{
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        [NotNull]
        public static string GetRichText([NotNull] IAECategoryBrowseNode categoryBrowseNode, [NotNull] PresentationScheme presentationScheme)
        {
            Contract.Requires<ArgumentNullException>(categoryBrowseNode != null, "categoryBrowseNode");
            Contract.Requires<ArgumentNullException>(presentationScheme != null, "presentationScheme");

            using (var richTextBuilder = new RichTextBuilder())
            {
                // The id line ends with a line break even when nothing follows it. An id of 255
                // renders as 255 (0x000000FF).
                richTextBuilder
                    .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcAECategoriesDialog_CategoryIdLabel)
                    .SetStyle(presentationScheme.DataStyle).AppendTextLine(string.Format(CultureInfo.CurrentUICulture, "{0} (0x{0:X8})", categoryBrowseNode.CategoryId));
                var categoryElement = categoryBrowseNode.CategoryElement;
                // Without a category element the two count lines are left out entirely rather than
                // shown as zero.
                if (categoryElement != null)
                {
                    richTextBuilder
                        .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.AECategoryNodePresentation_AttributesLabel)
                        .SetStyle(presentationScheme.DataStyle).AppendTextLine(string.Format(CultureInfo.CurrentUICulture, "{0} total", categoryElement.AttributeElements.Count));
                    // The conditions line uses AppendText, so when the counts are present the text
                    // has no trailing line break. A category with 4 conditions shows 4 total.
                    richTextBuilder
                        .SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.AECategoryNodePresentation_ConditionsLabel)
                        .SetStyle(presentationScheme.DataStyle).AppendText(string.Format(CultureInfo.CurrentCulture, "{0} total", categoryElement.ConditionElements.Count));
                }
                return richTextBuilder.ToString();
            }
        }

        public IAECategoryBrowseNodeContent([NotNull] IAECategoryBrowseNode categoryBrowseNode) : base(categoryBrowseNode)
		{
            Contract.Requires<ArgumentNullException>(categoryBrowseNode != null, "categoryBrowseNode");
		}

		public override ISet<string> MediaTypes
		{
			get
			{
				// The set is built afresh on each read, so a caller that modifies it does not
				// change what later reads return.
				var result = new HashSet<string>();
				result.Add("text/richtext");
				return result;
			}
		}

		public override object GetMedia(string mediaType, object rendering)
		{
            Contract.Requires<ArgumentNullException>(mediaType != null, "mediaType");

			// Media types other than the exact string text/richtext return null.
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
