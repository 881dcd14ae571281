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
    /// Supplies an OPC-DA property as rich text for display.
    /// </summary>
    [ComVisible(false)]
    public class IDAPropertyBrowseNodeContent : ContentObject<IDAPropertyBrowseNode>
    {
        public IDAPropertyBrowseNodeContent([NotNull] IDAPropertyBrowseNode data)
            : base(data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static string GetRichText([NotNull] IDAPropertyBrowseNode data, [NotNull] PresentationScheme presentationScheme)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));

            using (var richTextBuilder = new RichTextBuilder())
            {
                var propertyElement = data.PropertyElement;
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.PropertyIdColumnTitle + ": ");
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(data.PropertyDescriptor.PropertyId.ToString());
                if (propertyElement != null)
                {
                    richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.DescriptionColumnTitle + ": ");
                    richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(propertyElement.Description ?? "");
                    richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.DataTypeColumnTitle + ": ");
                    richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(propertyElement.DataType.ToString());
                }
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcDAPropertyDialog_ItemIDLabel);
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendText(data.NodeDescriptor.ItemId ?? "");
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
    } // IDAPropertyBrowseNodeContent
}
