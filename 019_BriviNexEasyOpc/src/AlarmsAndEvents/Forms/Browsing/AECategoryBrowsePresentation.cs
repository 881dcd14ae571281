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
    /// Implements <see cref="IBrowsePresentation"/> for Alarm and Events categories
    /// (<see cref="EasyAECategoryBrowser"/> and the like).
    /// </summary>
    internal class AECategoryBrowsePresentation : IBrowsePresentation
    {
        #region Public

        #region Constructor and Data Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="AECategoryBrowsePresentation"/> class.
        /// </summary>
        /// <param name="serverDescriptor">Details of the server.</param>
        /// <param name="eventTypes">Event types.</param>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AECategoryBrowsePresentation([NotNull] ServerDescriptor serverDescriptor,
            [NotNull]AEEventType eventTypes)
        {
            // The scheme is set before any text can be requested, so it is non-null after
            // construction.
            PresentationScheme = new PresentationScheme();
            ServerDescriptor = serverDescriptor;
            // The event types are stored as given. Their ToString result is what the dialog shows,
            // so a flags value appears as a comma-separated list of names.
            EventTypes = eventTypes;
        }

        /// <summary>
        /// Gets the event types.
        /// </summary>

        [NotNull]
        public AEEventType EventTypes { get; private set; }

        /// <summary>
        /// Gets or sets the presentation scheme.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public PresentationScheme PresentationScheme { get; set; }

        /// <summary>
        /// Gets the server descriptor.
        /// </summary>

        [NotNull]
        public ServerDescriptor ServerDescriptor { get; private set; }

        #endregion  // Constructor and Data Properties

        #endregion // Public

        #region IBrowsePresentation implementation

        /// <summary>
        /// Returns the sequence of columns that shall be shown regardless of what has been returned by
        /// <see cref="IEasyAEClient.GetBrowserColumns"/>.
        /// </summary>
        /// <returns>The sequence of column GUIDs.</returns>

        public IEnumerable<Guid> GetStaticColumns()
        {
            // No columns are forced; the client's reported columns are used as they are.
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
            // Only category-dialog texts are handled here. Other ids are delegated to the default
            // presentation.
            switch (id)
            {
                case BrowseNodesTextId.Title:
                    return Resource1.OpcAECategoriesDialog_Title;
                case BrowseNodesTextId.LeafListLabel:
                    return Resource1.OpcAECategoriesDialog_CategoryListLabel;
                case BrowseNodesTextId.NodeInformationLabel:
                    return Resource1.OpcAECategoriesDialog_NodeInformationLabel;
                case BrowseNodesTextId.OtherInformation:
                    using (RichTextBuilder textBuilder = new RichTextBuilder())
                    {
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAECategoriesDialog_LocationLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendTextLine(ServerDescriptor.MachineName);
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAECategoriesDialog_ServerClassLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendTextLine(ServerDescriptor.ServerClass);
                        // The event types line is the last one, so it is appended without a
                        // trailing line break.
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAECategoriesDialog_EventTypesLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendText(EventTypes.ToString());
                        // ToString is called inside the using block, before the builder is
                        // disposed.
                        return textBuilder.ToString();
                    }
                default:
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
            // The same title and width of 418 apply to every view, so the view argument is
            // ignored.
            return new BrowseColumnParameters(Resource1.DescriptionColumnTitle, 418);
        }

        /// <summary>
        /// Return a string representation of an exception.
        /// </summary>
        /// <param name="exception">Exception.</param>
        /// <returns>Exception text.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="exception"/> is <see langword="null"/>.</exception>

        public string GetExceptionText(Exception exception)
        {
            if (exception == null) throw new ArgumentNullException("exception");

            // The null check happens here so the exception reports this method's parameter name.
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
                    // Only the form icon differs from the default; every other icon id is resolved
                    // by the default presentation.
                    return new BrowseIcon(Resources.File_Types_Default_Document, Color.White);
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
