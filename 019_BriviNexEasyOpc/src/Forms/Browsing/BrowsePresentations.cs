/*
 * Defines two dialog-level browse presentations and the shared Guid of the data type column. Both
 * presentations hand most requests to DefaultBrowsePresentation.Instance and supply their own
 * answers only for window and pane texts, the display name column and, in one case, an icon.
 * OpcBrowsePresentation uses a settable Title and leaves the tree, list and info side texts empty.
 * ServerBrowsePresentation fills the info side with the server location and families given to its
 * constructor.
 */
namespace BriviNex.EasyOpc.Forms.Browsing
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Linq;

	using JetBrains.Annotations;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Forms;
	using BriviNex.BaseLib.Forms.Browsing;
	using BriviNex.EasyOpc.Properties;

	#endregion

	/// <summary>
	/// Column identifiers shared across presentations; DataType is used by
	/// DAPropertyNodePresentation for its data type column.
	/// </summary>
	internal static class ColumnGuids
	{
		public static readonly Guid DataType = new Guid("{6C0BAD97-15F7-4FB6-8189-1BDF0E1C6995}");
	}

	/// <summary>
	/// General OPC browse presentation whose only configurable text is the window title.
	/// </summary>
	internal class OpcBrowsePresentation : IBrowsePresentation
	{
		//-----------------------------------------------------------------------
		//							PUBLIC
		//-----------------------------------------------------------------------

		#region Public Instance Constructors

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Empty virtual method.")]
		public OpcBrowsePresentation()
		{
			// Title starts empty so the NotNull contract holds until a caller sets it.
			Title = "";
			PresentationScheme = new PresentationScheme();
		}

		#endregion

		#region Public Instance Properties

		/// <summary>
		///	Presentation scheme
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public PresentationScheme PresentationScheme { get; set; }

		[NotNull, LocalizationRequired(true)]
		public string Title { get; set; }

		#endregion

		#region IBrowsePresentation Members

		public IEnumerable<Guid> GetStaticColumns()
		{
			// Static columns
			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// The tree and list view titles are forced to empty strings; ids not listed here come from
		/// the default presentation.
		/// </summary>
		public string GetText(BrowseNodesTextId id)
		{
			switch (id)
			{
				case BrowseNodesTextId.WindowTitle:
					return Title;
				case BrowseNodesTextId.TreeViewTitle:
					return "";
				case BrowseNodesTextId.ListViewTitle:
					return "";
				case BrowseNodesTextId.InfoSideText:
					// The info side text is the text of an empty RichTextBuilder, so no side text
					// is shown.
					using (var builder = new RichTextBuilder())
					{
						return builder.ToString();
					}
				default:
					return DefaultBrowsePresentation.Instance.GetText(id);
			}
		}

		[NotNull]
		public IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
		{
			return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
		}

		[NotNull]
		public IEnumerable<BrowseStateIcon> GetDefaultIcons()
		{
			return DefaultBrowsePresentation.Instance.GetDefaultIcons();
		}

		/// <summary>
		/// The name column gets width 170 in SmallIcon view and 773 in Details view; in other views
		/// it gets null.
		/// </summary>
		[CanBeNull]
		public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
		{
			switch (view)
			{
				case BrowseNodesFormViews.SmallIcon:
					return new BrowseColumnParameters(Resource1.OpcBrowsePresentation_NameCaption, 170);
				case BrowseNodesFormViews.Details:
					return new BrowseColumnParameters(Resource1.OpcBrowsePresentation_NameCaption, 773);
				default:
					return null;
			}
		}

		[NotNull]
		public string GetExceptionText([NotNull] Exception exception)
		{
			// Contract
			if (exception == null)
				throw new ArgumentNullException("exception");

			return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
		}

		public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
		{
			return DefaultBrowsePresentation.Instance.GetIcon(iconId);
		}

		public BrowseNodesPresentationOptions GetPresentationOptions()
		{
			return DefaultBrowsePresentation.Instance.GetPresentationOptions();
		}

		#endregion
	}

	/// <summary>
	/// Presentation for choosing a server at a given location, limited to the given server
	/// families.
	/// </summary>
	internal class ServerBrowsePresentation : IBrowsePresentation
	{
		//-----------------------------------------------------------------------
		//							PUBLIC
		//-----------------------------------------------------------------------

		#region Public Instance Constructors

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Empty virtual method.")]
		public ServerBrowsePresentation([NotNull] string location, ServerFamilies serverFamilies)
		{
			Location = location;
			ServerFamilies = serverFamilies;
			PresentationScheme = new PresentationScheme();
		}

		#endregion

		#region Public Instance Properties

		/// <summary>
		///	Location of the server(s).
		/// </summary>
		[NotNull]
		public string Location { get; set; }

		/// <summary>
		///	Presentation scheme
		/// </summary>
		[NotNull]
		public PresentationScheme PresentationScheme { get; set; }

		public ServerFamilies ServerFamilies { get; set; }

		#endregion

		#region IBrowsePresentation Members

		public IEnumerable<Guid> GetStaticColumns()
		{
			// Static columns
			return Enumerable.Empty<Guid>();
		}

		/// <summary>
		/// TreeViewTitle has no case here, so it falls through to the default presentation.
		/// </summary>
		public string GetText(BrowseNodesTextId id)
		{
			switch (id)
			{
				case BrowseNodesTextId.WindowTitle:
					return Resource1.OpcServerDialog_Title;
				case BrowseNodesTextId.InfoTitle:
					return Resource1.OpcServerDialog_NodeInformationLabel;
				case BrowseNodesTextId.ListViewTitle:
					return Resource1.OpcServerDialog_ServerListLabel;
				case BrowseNodesTextId.InfoSideText:
					// Builds two label/value pairs in label and data styles; AppendTextLine after
					// the location puts the families on a second line, and the families text ends
					// without a line break.
					using (var infoSideBuilder = new RichTextBuilder())
					{
						infoSideBuilder.SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_LocationLabel);
						infoSideBuilder.SetStyle(PresentationScheme.DataStyle).AppendTextLine(Location);
						infoSideBuilder.SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.OpcServerDialog_ServerFamiliesLabel);
						infoSideBuilder.SetStyle(PresentationScheme.DataStyle).AppendText(this.ServerFamilies.ToString());

						return infoSideBuilder.ToString();
					}
				default:
					return DefaultBrowsePresentation.Instance.GetText(id);
			}
		}

		[NotNull]
		public IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
		{
			return DefaultBrowsePresentation.Instance.GetIconLayout(view, imageSize);
		}

		[NotNull]
		public IEnumerable<BrowseStateIcon> GetDefaultIcons()
		{
			return DefaultBrowsePresentation.Instance.GetDefaultIcons();
		}

		/// <summary>
		/// The description column is returned with width 498 in every view, ignoring view.
		/// </summary>
		[CanBeNull]
		public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
		{
			return new BrowseColumnParameters(Resource1.DescriptionColumnTitle, 498);
		}

		[NotNull]
		public string GetExceptionText([NotNull] Exception exception)
		{
			// Contract
			if (exception == null)
				throw new ArgumentNullException("exception");

			return DefaultBrowsePresentation.Instance.GetExceptionText(exception);
		}

		/// <summary>
		/// Only the Computer icon is replaced, with Resources.Wheel and Color.White; every other
		/// icon comes from the default presentation.
		/// </summary>
		public BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
		{
			if (iconId == BrowseNodesFormIcon.Computer)
				return new BrowseIcon(Resources.Wheel, Color.White);

			return DefaultBrowsePresentation.Instance.GetIcon(iconId);
		}

		public BrowseNodesPresentationOptions GetPresentationOptions()
		{
			return DefaultBrowsePresentation.Instance.GetPresentationOptions();
		}

		#endregion
	}
}
