/*
 * Supplies the texts, icons and column settings for a browse form that lists OPC-UA data nodes.
 * Most members forward to DefaultBrowsePresentation.Instance. It supplies its own title and label
 * texts, a rich-text description of the endpoint and start node, the display-name column header
 * and the icon for UABrowseTag. The constructor stores the endpoint, the start node and whether
 * the user picks the endpoint; PresentationScheme starts as a new scheme and can be replaced
 * later.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1591 // 'Missing XML comment for publicly visible type or member'

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    internal class UADataBrowsePresentation : IBrowsePresentation
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADataBrowsePresentation([CanBeNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, bool userPickEndpoint)
        {
            // The scheme must exist before GetText runs, because the description takes its label,
            // data and code styles from it.
            PresentationScheme = new PresentationScheme();
            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
            UserPickEndpoint = userPickEndpoint;
        }

        [CanBeNull]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        [NotNull]
        [InvalidValue(null, typeof (ArgumentNullException))]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        [NotNull]
        [InvalidValue(null, typeof (ArgumentNullException))]
        public PresentationScheme PresentationScheme { get; set; }

        public bool UserPickEndpoint { get; private set; }

        /// <summary>
        /// This presentation defines no static columns, so an empty sequence is returned.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Guid> GetStaticColumns()
        {
            return Enumerable.Empty<System.Guid>();
        }

        public string GetText(BrowseNodesTextId id)
        {
            switch (id)
            {
                case BrowseNodesTextId.Title:
                    return Resource1.UADataBrowsePresentation_GetText_Title;
                case BrowseNodesTextId.NodesTreeLabel:
                    return Resource1.UADataBrowsePresentation_GetText_NodesTreeLabel;
                case BrowseNodesTextId.ListViewLabel:
                    return Resource1.UADataBrowsePresentation_GetText_ListViewLabel;
                // The description is built as rich text. The endpoint line appears only when
                // UserPickEndpoint is false, and in that case EndpointDescriptor must not be null,
                // because ToString is called on it. The start node line always follows.
                case BrowseNodesTextId.Description:
                    {
                        using (var text = new RichTextBuilder())
                        {
                            if (!UserPickEndpoint)
                            {
                                text.SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.UADataBrowsePresentation_EndpointUriLabel)
                                    .SetStyle(PresentationScheme.DataStyle).AppendTextLine(EndpointDescriptor.ToString());
                            }
                            // The start node is written in code style and, being the last line,
                            // without a trailing line break.
                            text.SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.UADataBrowsePresentation_StartNodeId)
                                .SetStyle(PresentationScheme.CodeStyle).AppendText(NodeDescriptor.ToString());
                            // The text is read inside the using block, before the builder is
                            // disposed.
                            return text.ToString();
                        }
                    }
                // Every other text id, such as those not listed here, falls back to the default
                // presentation.
                default:
                    return DefaultBrowsePresentation.Instance.GetText(id);
            }
        }

        public System.Collections.Generic.IEnumerable<System.Drawing.Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
        {
            return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
        }

        public System.Collections.Generic.IEnumerable<BrowseStateIcon> GetDefaultIcons()
        {
            return DefaultBrowsePresentation.Instance.GetDefaultIcons();
        }

        public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
        {
            // The header text comes from resources, and the width of 265 is the same for every
            // view.
            return new BrowseColumnParameters(Resource1.UADataBrowsePresentation_DisplayNameColumnHeader, 265);
        }

        public string GetExceptionText(System.Exception exception)
        {
            // A null exception is rejected before the call is delegated.
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(exception != null);

            return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
        }

        public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
        {
            switch (iconId)
            {
                // Tag nodes get a green tag bitmap paired with white; every other icon id comes
                // from the default presentation.
                case BrowseNodesFormIcon.UABrowseTag:
                    return new BrowseIcon(Resource1.tag_green, System.Drawing.Color.White);
                default:
                    return DefaultBrowsePresentation.Instance.GetIcon(iconId);
            }
        }

        public BrowseNodesPresentationOptions GetPresentationOptions()
        {
            return DefaultBrowsePresentation.Instance.GetPresentationOptions();
        }
    }
}
