using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Forms;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms
{
    /// <summary>
    /// Supplies an OPC-A&amp;E condition element as rich text for display.
    /// </summary>
    [ComVisible(false)]
    public class AEConditionElementContent : ContentObject<AEConditionElement>
    {
        public AEConditionElementContent([NotNull] AEConditionElement data)
            : base(data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static string GetRichText([NotNull] AEConditionElement data, [NotNull] PresentationScheme presentationScheme)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (presentationScheme == null)
                throw new ArgumentNullException(nameof(presentationScheme));

            using (var richTextBuilder = new RichTextBuilder())
            {
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText("Name: ");
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendTextLine(data.Name);
                richTextBuilder.SetStyle(presentationScheme.LabelStyle).AppendText(Resource1.OpcAECategoryConditionDialog_Subconditions + ": ");
                richTextBuilder.SetStyle(presentationScheme.DataStyle).AppendText(string.Join(", ", data.SubconditionNames ?? new string[0]));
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
    } // AEConditionElementContent
}
