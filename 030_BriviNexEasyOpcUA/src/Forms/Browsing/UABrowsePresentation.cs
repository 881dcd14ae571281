using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
	/// <summary>
	/// UA browse presentation.
	/// </summary>
	internal class UABrowsePresentation : IBrowsePresentation
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UABrowsePresentation([NotNull] [LocalizationRequired(true)] String title)
		{
			// The title is not checked for null here, even though the property is annotated as
			// non-null.
			Title = title;
			// A new default scheme is created for each presentation, so changes to one
			// presentation's scheme do not reach another.
			PresentationScheme = new PresentationScheme();
		}

		/// <summary>
		/// The presentation scheme that determined presentation of the dialog.
		/// </summary>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public PresentationScheme PresentationScheme { get; set; }

		/// <summary>
		/// Overriding title text.
		/// </summary>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		public String Title { get; private set; }

		/// <summary>
		/// Column formats for the static columns.
		/// </summary>
		public IEnumerable<Guid> GetStaticColumns()
		{
			// An empty sequence means the dialog shows no static columns.
			return Enumerable.Empty<Guid>(); // Since there are no UA columns, not having this part is not supported.
		}

		/// <summary>
		/// Gets a text for element with given identification.
		/// </summary>
		/// <param name="id">Element identification.</param>
		/// <returns>
		/// Text for the element, or null for the default text.
		/// </returns>
		public String GetText(BrowseNodesTextId id)
		{
			switch (id)
			{
				case BrowseNodesTextId.DialogTitle:
					return Title;

				case BrowseNodesTextId.FolderPaneCaption:
					// An empty string, unlike null, counts as a real value, so the default caption
					// is not used and the pane shows no caption.
					return "";

				case BrowseNodesTextId.ItemsPaneCaption:
					return "";

				case BrowseNodesTextId.ErrorText_CannotConnect:
					// The default text, in the rich-text form and the error style of this
					// presentation's scheme.
					using (var builder = new RichTextBuilder())
					{
						builder.SetStyle(PresentationScheme.ErrorStyle).AppendText(DefaultBrowsePresentation.Instance.GetText(id));
						return builder.ToString();
					}

				default:
					// Any text identifier not handled above falls back to the shared default
					// presentation.
					return DefaultBrowsePresentation.Instance.GetText(id);
			}
		}

		/// <summary>
		/// Gets layout definition for a given view.
		/// </summary>
		/// <param name="view">View identification.</param>
		/// <param name="imageSize">Size of images in icon layout (32, 16).</param>
		/// <returns>
		/// Layout definition.
		/// </returns>
		public IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
		{
			return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
		}

		/// <summary>
		/// Returns a sequence of default icons; this is the initial set of icons as entered to <see cref="IBrowsePresentation.GetIcon"/>.
		/// </summary>
		/// <returns>
		/// Sequence of <see cref="BrowseStateIcon"/> objects.
		/// </returns>
		public IEnumerable<BrowseStateIcon> GetDefaultIcons()
		{
			return DefaultBrowsePresentation.Instance.GetDefaultIcons();
		}

		/// <summary>
		/// Gets column parameters for the display name column for given view.
		/// </summary>
		/// <param name="view">View identification.</param>
		/// <returns>
		/// Column parameters, or null if no column parameters are applicable for this implementation.
		/// </returns>
		public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
		{
			switch (view)
			{
				case BrowseNodesFormViews.LargeIcons:
					// The second argument is a column width; it is 360 in the large-icon view and
					// 773 in the details view.
					return new BrowseColumnParameters(Resource1.UABrowsePresentation_NameCaption, 360);

				case BrowseNodesFormViews.Details:
					return new BrowseColumnParameters(Resource1.UABrowsePresentation_NameCaption, 773);

				// Returning null tells the caller that no column parameters apply to this view.
				default:
					// as list shows just a label (not intended to change anytime soon)
					return null;
			}
		}

		/// <summary>
		/// Gets the text for the specified exception.
		/// </summary>
		/// <param name="exception">Exception to format text for.</param>
		/// <returns>
		/// Text for the exception.
		/// </returns>
		public String GetExceptionText(Exception exception)
		{
			// The null check is done here and not left to the default presentation, so the
			// exception names this method's parameter.
			if (exception == null)
				throw new ArgumentNullException(nameof(exception));
			Contract.EndContractBlock();

			return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
		}

		/// <summary>
		/// Returns a default <see cref="BrowseIcon"/> for given logical icon.
		/// </summary>
		/// <param name="iconId">
		/// Logical icon id.
		/// (<see cref="BrowseNodesFormIcon.None"/> is legal as request - there is no requirement
		/// to handle it, and in such case, you might return null, or something else. Framework will not ask
		///  for <see cref="BrowseNodesFormIcon.None"/> icon.)
		/// </param>
		/// <returns>
		/// Icon object for the given logical icon. This value is allowed to return null if corresponding icon is not defined.
		/// </returns>
		public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
		{
			return DefaultBrowsePresentation.Instance.GetIcon(iconId);
		}

		/// <summary>
		/// Returns a <see cref="BrowseNodesPresentationOptions"/> object describing the presentation options
		/// for the particular browse form.
		/// </summary>
		/// <returns>
		/// A <see cref="BrowseNodesPresentationOptions"/> object describing the options for the particular
		/// browse form.
		/// </returns>
		public BrowseNodesPresentationOptions GetPresentationOptions()
		{
			return DefaultBrowsePresentation.Instance.GetPresentationOptions();
		}
	}
}
