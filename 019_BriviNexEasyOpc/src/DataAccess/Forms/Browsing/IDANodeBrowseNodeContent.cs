using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.DataAccess.Browsing;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
    /// <summary>
    /// Supplies an OPC-DA node (branch or leaf) as rich text for display.
    /// </summary>
    [ComVisible(false)]
    public class IDANodeBrowseNodeContent : ContentObject<IDANodeBrowseNode>
    {
        public IDANodeBrowseNodeContent([NotNull] IDANodeBrowseNode data)
            : base(data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static string GetRichText([NotNull] IDANodeBrowseNode data, [NotNull] PresentationScheme presentationScheme)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));

            using (var richTextBuilder = new RichTextBuilder())
            {
                var nodeElement = data.NodeElement;
                if (nodeElement != null)
                {
                    richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.NameColumnTitle + ": ");
                    richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(nodeElement.Name ?? "");
                }
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcDAItemDialog_ItemIDBoxLabel);
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendTextLine(data.NodeDescriptor.ItemId ?? "");
                if (data.NodeDescriptor.BrowsePath != null)
                {
                    richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.DAPropertyBrowsePresentation_GetText_NodePathLabel);
                    richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendTextLine(data.NodeDescriptor.BrowsePath.ToString());
                }
                return richTextBuilder.ToString();
            }
        }

        public override ISet<string> MediaTypes
        {
            get { return new HashSet<string> { "text/richtext" }; }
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
    } // IDANodeBrowseNodeContent
}
