/*
 * Renders an alarms-and-events attribute browse node as rich text. For the rich-text media type,
 * GetMedia passes the wrapped node and a presentation scheme to the static GetRichText.
 * GetRichText writes a label run and a data run through a RichTextBuilder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    [ComVisible(false)]
	public class AEAttributeBrowseNodeContent : ContentObject<AEAttributeBrowseNode>
	{
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		[NotNull]
		public static string GetRichText([NotNull] AEAttributeBrowseNode attributeBrowseNode, [NotNull] PresentationScheme presentationScheme)
		{
            Contract.Requires<ArgumentNullException>(attributeBrowseNode != null, "attributeBrowseNode");
            Contract.Requires<ArgumentNullException>(presentationScheme != null, "presentationScheme");

			using (var richTextBuilder = new RichTextBuilder())
			{
				// Each run is preceded by its own style. The id is shown twice from one format
				// argument, decimal and then zero-padded eight-digit hex, so an id of 255 reads
				// 255 (0x000000FF).
				richTextBuilder
					.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcAEAttributesDialog_AttributeIdLabel)
					.SetStyle(presentationScheme.DataStyle).AppendText(string.Format(CultureInfo.CurrentUICulture, "{0} (0x{0:X8})", attributeBrowseNode.AttributeId));
				return richTextBuilder.ToString();
			}
		}

		public AEAttributeBrowseNodeContent([NotNull] AEAttributeBrowseNode attributeBrowseNode) : base(attributeBrowseNode)
		{
            Contract.Requires<ArgumentNullException>(attributeBrowseNode != null, "attributeBrowseNode");
		}

		public override ISet<string> MediaTypes
		{
			get
			{
				// A new set is built on every read, so a caller may change it without affecting
				// later reads.
				var result = new HashSet<string>();
				result.Add("text/richtext");
				return result;
			}
		}

		public override object GetMedia(string mediaType, object rendering)
		{
            Contract.Requires<ArgumentNullException>(mediaType != null, "mediaType");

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
