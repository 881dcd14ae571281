/*
 * Renders an alarms-and-events condition browse node as rich text by delegating to
 * AEConditionElementContent. GetMedia maps the one supported media type to GetRichText, passing
 * the wrapped node and a presentation scheme.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    [ComVisible(false)]
	public class AEConditionBrowseNodeContent : ContentObject<AEConditionBrowseNode>
	{
	    [NotNull]
	    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
	    public static string GetRichText([NotNull] AEConditionBrowseNode conditionBrowseNode, [NotNull] PresentationScheme presentationScheme)
		{
            Contract.Requires<ArgumentNullException>(conditionBrowseNode != null, "conditionBrowseNode");
            Contract.Requires<ArgumentNullException>(presentationScheme != null, "presentationScheme");

			// ConditionElement
            var conditionElement = conditionBrowseNode.ConditionElement;
            // A node with no condition element yields an empty string rather than null, which
            // keeps the non-null result promised by the attribute.
            return (conditionElement != null ? AEConditionElementContent.GetRichText(conditionElement, presentationScheme) : "");
		}

		public AEConditionBrowseNodeContent([NotNull] AEConditionBrowseNode conditionBrowseNode) : base(conditionBrowseNode)
		{
            Contract.Requires<ArgumentNullException>(conditionBrowseNode != null, "conditionBrowseNode");
		}

		public override ISet<string> MediaTypes
		{
			get
			{
				var result = new HashSet<string>();
				result.Add("text/richtext");
				return result;
			}
		}

		public override object GetMedia(string mediaType, object rendering)
		{
            Contract.Requires<ArgumentNullException>(mediaType != null, "mediaType");

			// The match is an exact, case-sensitive string comparison. Any other media type,
			// including one differing only in case, returns null.
			switch (mediaType)
			{
				case "text/richtext":
                    // A rendering that is null or not a PresentationScheme falls back to
                    // PresentationScheme.Default.
                    return GetRichText(Data, rendering as PresentationScheme ?? PresentationScheme.Default);
				default:
					return null;
			}
		}
	}
}
