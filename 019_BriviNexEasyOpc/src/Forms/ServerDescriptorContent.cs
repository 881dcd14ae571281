using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;


namespace BriviNex.EasyOpc.Forms
{
    /// <summary>
    /// Supplies a server descriptor (when no server element is known) as rich text for display.
    /// </summary>
    [ComVisible(false)]
    public class ServerDescriptorContent : ContentObject<ServerDescriptor>
    {
        public ServerDescriptorContent([NotNull] ServerDescriptor data)
            : base(data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static string GetRichText([NotNull] ServerDescriptor data, [NotNull] PresentationScheme presentationScheme)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));

            using (var richTextBuilder = new RichTextBuilder())
            {
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText("Server class: ");
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendTextLine(data.ServerClass ?? "");
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText("Location: ");
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(data.Location ?? "");
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText("URL: ");
                richTextBuilder.SetStyle(presentationScheme.CodeStyle).AppendText(data.UrlString ?? "");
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
    } // ServerDescriptorContent
}
