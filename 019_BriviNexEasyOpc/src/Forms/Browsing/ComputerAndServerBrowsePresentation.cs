using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.Forms.Browsing
{
	/// <summary>
	/// Presentation for the computer and server tree of <see cref="OpcComputerAndServerDialog"/>: the side panel
	/// shows the server families being browsed.
	/// </summary>
	internal class ComputerAndServerBrowsePresentation : IBrowsePresentation
	{
		public ComputerAndServerBrowsePresentation(ServerFamilies serverFamilies)
		{
			ServerFamilies = serverFamilies;
			PresentationScheme = new PresentationScheme();
		}

		[NotNull]
		public PresentationScheme PresentationScheme { get; set; }

		public ServerFamilies ServerFamilies { get; set; }

		public IEnumerable<Guid> GetStaticColumns()
		{
			return Enumerable.Empty<Guid>();
		}

		public string GetText(BrowseNodesTextId id)
		{
			switch (id)
			{
				case BrowseNodesTextId.WindowTitle:
					return Resource1.OpcComputerAndServerDialog_Title;
				case BrowseNodesTextId.InfoTitle:
					return Resource1.OpcComputerAndServerDialog_NodeInformationLabel;
				case BrowseNodesTextId.ListViewTitle:
					return Resource1.OpcComputerAndServerDialog_ServerListLabel;
				case BrowseNodesTextId.InfoSideText:
					using (var infoSideBuilder = new RichTextBuilder())
					{
						infoSideBuilder.SetStyle(PresentationScheme.LabelStyle).AppendText(Resource1.OpcComputerAndServerDialog_ServerFamiliesLabel);
						infoSideBuilder.SetStyle(PresentationScheme.DataStyle).AppendText(ServerFamilies.ToString());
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

		[CanBeNull]
		public BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
		{
			return new BrowseColumnParameters(Resource1.DescriptionColumnTitle, 498);
		}

		[NotNull]
		public string GetExceptionText([NotNull] Exception exception)
		{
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
	}
}
