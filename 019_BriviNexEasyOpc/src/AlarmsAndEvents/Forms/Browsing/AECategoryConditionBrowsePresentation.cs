/*
 * Supplies the text, icons and layout for a dialog that lists the conditions of one
 * alarms-and-events category. The constructor fixes the client, server and category id, and
 * GetText uses all three to build a rich-text information panel with the server's machine name,
 * server class, category id and the category description. The description comes from a live
 * QueryEventCategories call. Most other members hand off to DefaultBrowsePresentation, overriding
 * only the title texts and icon, the condition-name column and an empty static column set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;
#pragma warning disable 1591 // Missing XML comment

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Defines the presentational aspects of browsing the conditions of an event category.
    /// </summary>
    internal class AECategoryConditionBrowsePresentation : IBrowsePresentation
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AECategoryConditionBrowsePresentation(
            [NotNull] IEasyAEClient easyAEClient, [NotNull] ServerDescriptor serverDescriptor, long categoryId)
        {
            // The scheme is created before anything else so that its label, data and error styles
            // exist when GetText builds the information panel; callers may swap it later through
            // the public setter.
            PresentationScheme = new PresentationScheme();
            EasyAEClient = easyAEClient;
            ServerDescriptor = serverDescriptor;
            CategoryId = categoryId;
        }

        [NotNull]
        public IEasyAEClient EasyAEClient { get; private set; }

        /// <summary>
        /// These test attributes mark 0 through 4294967295 as valid and negative values or values
        /// from 4294967296 upward as expected to raise ArgumentOutOfRangeException.
        /// </summary>
        [ValidValue(4294967294L)]
        [ValidValue(99999999L)]
        [InvalidValue(4294967296L, typeof(ArgumentOutOfRangeException))]
        [ValidValue(4294967295L)]
        [InvalidValue(9223372036854775807L, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-9223372036854775808L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1000L)]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        public long CategoryId { get; private set; }

        [NotNull]
        public ServerDescriptor ServerDescriptor { get; private set; }

        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public PresentationScheme PresentationScheme { get; set; }

        #region Implementation of IBrowsePresentation

        /// <summary>
        /// Returns no extra columns, so the list shows only the display-name column described by
        /// GetDisplayNameColumnParameters.
        /// </summary>
        public IEnumerable<Guid> GetStaticColumns()
        {
            return Enumerable.Empty<Guid>();
        }

        public string GetText(BrowseNodesTextId id)
        {
            switch (id)
            {
                case BrowseNodesTextId.FormTitle:
                    return Resource1.OpcAECategoryConditionDialog_Title;

                case BrowseNodesTextId.FormListViewLabel:
                    return Resource1.OpcAECategoryConditionDialog_ConditionListLabel;

                case BrowseNodesTextId.FormNodeInformationLabel:
                    return Resource1.OpcAECategoryConditionDialog_NodeInformationLabel;

                case BrowseNodesTextId.FormNodeInformationText:

                    // The builder is disposed by the using block after its ToString result has
                    // been taken as the return value.
                    using (var richTextBuilder = new RichTextBuilder())
                    {
                        // General information
                        richTextBuilder
                            .SetStyle(PresentationScheme.LabelStyle)
                            .AppendText(Resource1.OpcAECategoryConditionDialog_LocationLabel)
                            .SetStyle(PresentationScheme.DataStyle)
                            .AppendTextLine(ServerDescriptor.MachineName);
                        richTextBuilder
                            .SetStyle(PresentationScheme.LabelStyle)
                            .AppendText(Resource1.OpcAECategoryConditionDialog_ServerClassLabel)
                            .SetStyle(PresentationScheme.DataStyle)
                            .AppendTextLine(ServerDescriptor.ServerClass);

                        // Category-specific information
                        richTextBuilder.SetStyle(PresentationScheme.LabelStyle)
                            .AppendText(Resource1.OpcAECategoryConditionDialog_EventCategoryLabel)
                            .SetStyle(PresentationScheme.DataStyle).AppendText(
                                string.Format(CultureInfo.CurrentUICulture,
                                    Resource1.AECategoryConditionBrowsePresentation_CategoryIdFormat, CategoryId));

                        // Starts null so that a thrown query and a category missing from the
                        // result both lead to the same error branch below.
                        AECategoryElement aeCategoryElement = null;
                        try
                        {
                            // Calls QueryEventCategories with all event types each time this text
                            // is requested; TryGetValue leaves aeCategoryElement null when the
                            // server does not report this CategoryId.
                            EasyAEClient.QueryEventCategories(ServerDescriptor, AEEventTypes.All).TryGetValue(CategoryId, out aeCategoryElement);
                        }
                        catch (OperationModel.OpcException)
                        {
                        }

                        // An OpcException from the query is swallowed above, so the panel still
                        // shows location, server class and id, followed by an error-styled notice
                        // in place of the description.
                        if (aeCategoryElement == null)
                        {
                            richTextBuilder.SetStyle(PresentationScheme.ErrorStyle)
                                .AppendText(Resource1.CannotObtainEventCategoryDetails);
                        }
                        else
                        {
                            // The description is formatted into its resource template in the data
                            // style, right after the category id text.
                            richTextBuilder.SetStyle(PresentationScheme.DataStyle).AppendText(
                                string.Format(CultureInfo.CurrentCulture,
                                    Resource1.AECategoryConditionBrowsePresentation_CategoryDescriptionFormat,
                                    aeCategoryElement.Description));
                        }

                        return richTextBuilder.ToString();
                    }

                default:
                    // Every other text id, including ones added to the enum later, falls back to
                    // the shared default presentation.
                    return DefaultBrowsePresentation.Instance.GetText(id);
            }
        }

        public IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
        {
            return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
        }

        public IEnumerable<BrowseStateIcon> GetDefaultIcons()
        {
            return DefaultBrowsePresentation.Instance.GetDefaultIcons();
        }

        public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
        {
            // Titles the display-name column with the condition-name resource and gives it a width
            // of 420 in every view, since the view argument is ignored.
            return new BrowseColumnParameters(Resource1.ConditionNameColumnTitle, 420);
        }

        public string GetExceptionText(Exception exception)
        {
            // A null exception is rejected with ArgumentNullException before the default
            // presentation sees it.
            Contract.Requires<ArgumentNullException>(exception != null, "exception");

            return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
        }

        public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
        {
            // Only the form-title icon is replaced, by the orange flag resource on a white
            // background; all other icon ids use the default set.
            if (iconId == BrowseNodesFormIcon.FormTitle)
            {
                return new BrowseIcon(Properties.Resources.flag_orange, System.Drawing.Color.White);
            }

            return DefaultBrowsePresentation.Instance.GetIcon(iconId);
        }

        public BrowseNodesPresentationOptions GetPresentationOptions()
        {
            return DefaultBrowsePresentation.Instance.GetPresentationOptions();
        }

        #endregion

    }
}
