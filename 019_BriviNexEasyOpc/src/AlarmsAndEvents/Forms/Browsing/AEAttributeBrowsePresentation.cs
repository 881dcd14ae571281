using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;
using BriviNex.EasyOpc.OperationModel;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Implements <see cref="IBrowsePresentation"/> for Alarm and Events attributes
    /// (<see cref="EasyAEAttributeBrowser"/> and the like).
    /// </summary>

    internal class AEAttributeBrowsePresentation : IBrowsePresentation
    {
        #region Public

        #region Constructor and Data Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="AEAttributeBrowsePresentation"/> class.
        /// </summary>
        /// <param name="easyAEClient">Client to be used for data requests.</param>
        /// <param name="serverDescriptor">Details of the server.</param>
        /// <param name="categoryId">Category ID.</param>

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEAttributeBrowsePresentation([NotNull] IEasyAEClient easyAEClient,
            [NotNull] ServerDescriptor serverDescriptor, long categoryId)
        {
            // The scheme is set first so that it is never null after construction.
            PresentationScheme = new PresentationScheme();
            // The client, descriptor and category are stored without validation. The documented
            // valid range for the category id is 0 to 0xFFFFFFFF, but nothing here enforces it.
            EasyAEClient = easyAEClient;
            ServerDescriptor = serverDescriptor;
            CategoryId = categoryId;
        }

        /// <summary>
        /// Gets the client used for the requests.
        /// </summary>

        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// Gets the category ID.
        /// </summary>

        [ValidValue(0xFFFFFFFFL)]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0x100000000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(long.MaxValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue(0xFFFFFFFEL)]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(long.MinValue, typeof(ArgumentOutOfRangeException))]
        public long CategoryId { get; private set; }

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
            // Only attribute-dialog texts are handled here. All other ids are delegated, and the
            // default presentation decides how to treat them.
            switch (id)
            {
                case BrowseNodesTextId.Title:
                    return Resource1.OpcAEAttributesDialog_Title;
                case BrowseNodesTextId.LeafListLabel:
                    return Resource1.OpcAEAttributesDialog_AttributeListLabel;
                case BrowseNodesTextId.NodeInformationLabel:
                    return Resource1.OpcAEAttributesDialog_NodeInformationLabel;
                case BrowseNodesTextId.OtherInformation:
                    using (RichTextBuilder textBuilder = new RichTextBuilder())
                    {
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAEAttributesDialog_LocationLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendTextLine(ServerDescriptor.MachineName);
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAEAttributesDialog_ServerClassLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendTextLine(ServerDescriptor.ServerClass);
                        // The category id is formatted with the UI culture, while the description
                        // further down uses the current culture. The two can differ when the UI
                        // language differs from the regional settings.
                        textBuilder.
                            SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.
                                OpcAEAttributesDialog_EventCategoryLabel).
                            SetStyle(PresentationScheme.DataStyle).AppendText(String.Format(
                                System.Globalization.CultureInfo.CurrentUICulture,
                                Resource1.AEAttributeBrowsePresentation_CategoryIdFormat, CategoryId));
                        // Initialized to null so that a failed lookup and a lookup that finds no
                        // category both lead to the same error text below.
                        AECategoryElement categoryElement = null;
                        // The category query contacts the server each time this text is built. An
                        // OpcException is swallowed so the dialog still shows its location and
                        // category id lines.
                        try
                        {
                            EasyAEClient.QueryEventCategories(ServerDescriptor, AEEventTypes.All).TryGetValue(CategoryId, out categoryElement);
                        }
                        catch (OpcException)
                        {
                        }
                        // No line break separates the category id from this text, so the error or
                        // the description continues on the same line as the id.
                        if (categoryElement == null)
                        {
                            textBuilder.
                                SetStyle(PresentationScheme.ErrorStyle).AppendText(Resource1.
                                    CannotObtainEventCategoryDetails);
                        }
                        else
                        {
                            textBuilder.
                                SetStyle(PresentationScheme.DataStyle).AppendText(String.Format(
                                    System.Globalization.CultureInfo.CurrentCulture,
                                    Resource1.AEAttributeBrowsePresentation_CategoryDescriptionFormat,
                                    categoryElement.Description));
                        }
                        // The builder is disposed when the using block ends, so ToString runs
                        // before that.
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
            // The same title and width of 418 are used for every view, so the view argument has no
            // effect.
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

            // The null check keeps this class's parameter name in the exception rather than the
            // delegate's.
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
                    // Only the form icon is overridden; all other icons come from the default
                    // presentation.
                    return new BrowseIcon(Resources.attributes_display, Color.White);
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
