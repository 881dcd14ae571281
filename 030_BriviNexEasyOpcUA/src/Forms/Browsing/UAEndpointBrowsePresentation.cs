/*
 * Presentation for the endpoint selection dialog. It replaces the title and builds a rich-text
 * description that names the discovery host, and it leaves every other text to
 * EndpointBrowsePresentation.
 */
using System;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1591 // 'Missing XML comment for publicly visible type or member'

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    internal class UAEndpointBrowsePresentation : EndpointBrowsePresentation
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointBrowsePresentation()
        {
            // Starts as an empty string rather than null, in keeping with the NotNull contract on
            // the property.
            DiscoveryHost = "";
        }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string DiscoveryHost { get; set; }

        public override string GetText(BrowseNodesTextId id)
        {
            switch (id)
            {
                case BrowseNodesTextId.Title:
                    return Resource1.UAEndpointDialog_Title;
                // The discovery host is shown in data style after its label, using the inherited
                // PresentationScheme.
                case BrowseNodesTextId.Description:
                    using (var text = new RichTextBuilder())
                    {
                        text.SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.UAEndpointBrowsePresentation_DiscoveryHostLabel)
                            .SetStyle(PresentationScheme.DataStyle).AppendTextLine(DiscoveryHost);
                        return text.ToString();
                    }
                default:
                    return base.GetText(id);
            }
        }
    }
}
