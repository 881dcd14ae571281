using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Implements <see cref="IBrowsePresentation"/> for Alarm and Events areas and sources
    /// (<see cref="EasyAEAreaOrSourceBrowser"/> and the like).
    /// </summary>

    internal class AEAreaOrSourceBrowsePresentation : IBrowsePresentation
    {
        #region Public

        #region Constructor and Data Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="AEAreaOrSourceBrowsePresentation"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Details of the server.</param>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEAreaOrSourceBrowsePresentation([NotNull] ServerDescriptor serverDescriptor)
        {
            // The scheme is assigned before anything can read it, so the text builders never see a
            // null PresentationScheme right after construction.
            PresentationScheme = new PresentationScheme();
            // The server descriptor is stored as given, without a null check. A null descriptor
            // surfaces only later, when OtherInformation dereferences MachineName.
            ServerDescriptor = serverDescriptor;
        }

        /// <summary>
        /// Gets the server descriptor.
        /// </summary>

        [NotNull]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>
        /// Gets or sets the presentation scheme.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public PresentationScheme PresentationScheme { get; set; }

        #endregion  // Constructor and Data Properties

        #endregion  // Public

        #region IBrowsePresentation implementation

        /// <summary>
        /// Returns the sequence of columns that shall be shown regardless of what has been returned by
        /// <see cref="IEasyAEClient.GetBrowserColumns"/>.
        /// </summary>
        /// <returns>The sequence of column GUIDs.</returns>

        public IEnumerable<Guid> GetStaticColumns()
        {
            // No columns are forced, so every column shown comes from what the client reports.
            return Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Returns a string represeting a text property.
        /// </summary>
        /// <param name="id">Property ID.</param>
        /// <returns>The string.</returns>
        /// <exception cref="ArgumentException"><paramref name="id"/> is not valid member of the enumeration.</exception>

        public string GetText(BrowseNodesTextId id)
        {
            // Only the texts specific to this dialog are handled here. Every other id, including
            // ones this dialog does not recognize, is delegated to the default presentation, which
            // decides whether to throw.
            switch (id)
            {
                case BrowseNodesTextId.Title:
                    return Resource1.OpcAEAreasAndSourcesDialog_Title;
                case BrowseNodesTextId.BranchListLabel:
                    return Resource1.OpcAEAreasAndSourcesDialog_AreaTreeLabel;
                case BrowseNodesTextId.LeafListLabel:
                    return Resource1.OpcAEAreasAndSourcesDialog_NodeListLabel;
                case BrowseNodesTextId.BranchFilterLabel:
                    return Resource1.AEAreaOrSourceBrowsePresentation_BranchFilterLabel;
                case BrowseNodesTextId.LeafFilterLabel:
                    return Resource1.AEAreaOrSourceBrowsePresentation_LeafFilterLabel;
                case BrowseNodesTextId.OtherInformation:
                    // The builder is disposed by the using block, so its content is read with
                    // ToString before returning.
                    using (RichTextBuilder textBuilder = new RichTextBuilder())
                    {
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAEAreasAndSourcesDialog_LocationLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendTextLine(ServerDescriptor.MachineName);
                        // The server class is appended without a line break because it is the last
                        // line of this block.
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAEAreasAndSourcesDialog_ServerClassLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendText(ServerDescriptor.ServerClass);
                        return textBuilder.ToString();
                    }
                default:
                    // Delegation keeps this dialog in step with the default presentation for ids
                    // not overridden here.
                    return DefaultBrowsePresentation.Instance.GetText(id);
            }
        }

        /// <summary>
        /// Returns a sequence of rectangles representing concrete layouts for a composite icon
        /// that features the icons for all <see cref="BrowseNodesBrowseState"/> members.
        /// </summary>
        /// <param name="view">Presentation view.</param>
        /// <param name="imageSize">Icon image size.</param>
        /// <returns>The sequence of rectangles representing the layout for all
        /// <see cref="BrowseNodesBrowseState"/> members. Image, or areas on images, corresponding to the
        /// rectangles will automatically be colored with the colors associated with individual members.</returns>

        public IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
        {
            return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
        }

        /// <summary>
        /// Returns a sequence of <see cref="BrowseStateIcon"/> objects for default icons.
        /// </summary>
        /// <returns>Default icons.</returns>

        public IEnumerable<BrowseStateIcon> GetDefaultIcons()
        {
            return DefaultBrowsePresentation.Instance.GetDefaultIcons();
        }

        /// <summary>
        /// Returns column properties for the name (display name) column.
        /// Returns <see langword="null"/> if the default properties shall be used.
        /// </summary>
        /// <param name="view">Presentation view.</param>
        /// <returns>Column properties for the name column.</returns>

        public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
        {
            // Widths are in the same units the column parameters expect. Returning null tells the
            // caller to use the default column properties.
            switch (view)
            {
                case BrowseNodesFormViews.Details:
                    // The details view gets a narrow name column, 170, so that the other columns
                    // have room beside it.
                    return new BrowseColumnParameters(Resource1.NameColumnTitle, 170);
                case BrowseNodesFormViews.LargeIcon:
                    // The large-icon view has only the name to show, so it uses a wide column of
                    // 688.
                    return new BrowseColumnParameters(Resource1.NameColumnTitle, 688);
                case BrowseNodesFormViews.SmallIcon:
                    // Null here means the default column properties apply to the small-icon view.
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Return a string representation of an exception.
        /// </summary>
        /// <param name="exception">Exception.</param>
        /// <returns>Exception text.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="exception"/> is <see langword="null"/>.</exception>

        public string GetExceptionText(Exception exception)
        {
            // The argument is checked here so that a null exception fails with this class's
            // parameter name instead of inside the default presentation.
            if (exception == null) throw new ArgumentNullException("exception");

            return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
        }

        /// <summary>
        /// Gets a <see cref="BrowseIcon"/> object corresponding to a given icon ID.
        /// </summary>
        /// <param name="iconId">Icon ID.</param>
        /// <returns>
        /// The <see cref="BrowseIcon"/> object corresponding to <paramref name="iconId"/>.
        /// May be <see langword="null"/> if the function is called with an icon identifier that reommended
        /// to be used from other sources.
        /// </returns>
        /// <exception cref="ArgumentException"><paramref name="iconId"/> is not valid member of the enumeration.</exception>

        public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
        {
            switch (iconId)
            {
                case BrowseNodesFormIcon.FormIcon:
                    // Only the form icon is specific to this dialog. All other icons come from the
                    // default presentation, which may return null.
                    return new BrowseIcon(Resources.Chat_orange, Color.White);
                default:
                    return DefaultBrowsePresentation.Instance.GetIcon(iconId);
            }
        }

        /// <summary>
        /// Returns an object representing presentation options for the browser.
        /// </summary>
        /// <returns>A <see cref="BrowseNodesPresentationOptions"/> object.</returns>

        public BrowseNodesPresentationOptions GetPresentationOptions()
        {
            return DefaultBrowsePresentation.Instance.GetPresentationOptions();
        }

        #endregion
    }
}
