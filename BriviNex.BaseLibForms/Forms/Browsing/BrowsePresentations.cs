using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// A browse presentation whose members can be overridden one by one; by default it gives general texts and icons.
    /// </summary>
    public class BrowsePresentation : IBrowsePresentation
    {
        public BrowsePresentation()
        {
            PresentationScheme = new PresentationScheme();
        } // BrowsePresentation

        [NotNull]
        public PresentationScheme PresentationScheme { get; set; }

        public virtual IEnumerable<Guid> GetStaticColumns() => Enumerable.Empty<Guid>();

        public virtual string GetText(BrowseNodesTextId id)
        {
            switch (id)
            {
                case BrowseNodesTextId.Title:
                case BrowseNodesTextId.WindowTitle:
                case BrowseNodesTextId.DialogTitle:
                case BrowseNodesTextId.FormTitle:
                    return "Browse";
                case BrowseNodesTextId.TreeViewTitle:
                case BrowseNodesTextId.FolderPaneCaption:
                case BrowseNodesTextId.NodesTreeLabel:
                case BrowseNodesTextId.BranchTreeLabel:
                    return "Branches:";
                case BrowseNodesTextId.ListViewTitle:
                case BrowseNodesTextId.ItemsPaneCaption:
                case BrowseNodesTextId.ListViewLabel:
                case BrowseNodesTextId.FormListViewLabel:
                case BrowseNodesTextId.LeafListLabel:
                case BrowseNodesTextId.BranchListLabel:
                    return "Nodes:";
                case BrowseNodesTextId.InfoTitle:
                case BrowseNodesTextId.NodeInformationLabel:
                case BrowseNodesTextId.FormNodeInformationLabel:
                    return "Information:";
                case BrowseNodesTextId.BranchFilterLabel:
                case BrowseNodesTextId.LeafFilterLabel:
                    return "Filter:";
                case BrowseNodesTextId.ErrorText_CannotConnect:
                    return "Cannot connect.";
                default:
                    return "";
            }
        } // GetText

        public virtual IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize)
        {
            int size = (imageSize == BrowseImageSize.Large) ? 32 : 16;
            return new[] { new Rectangle(0, 0, size, size) };
        } // GetIconLayout

        public virtual IEnumerable<BrowseStateIcon> GetDefaultIcons()
        {
            return new BrowseStateIcon[] { BrowseIcons.Branch, BrowseIcons.Leaf };
        } // GetDefaultIcons

        public virtual BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view)
        {
            return new BrowseColumnParameters("Name", 250);
        } // GetDisplayNameColumnParameters

        public virtual string GetExceptionText(Exception exception)
        {
            if (exception == null)
                throw new ArgumentNullException(nameof(exception));
            var messages = new List<string>();
            for (Exception e = exception; e != null; e = e.InnerException)
                if (!string.IsNullOrEmpty(e.Message) && !messages.Contains(e.Message))
                    messages.Add(e.Message);
            return string.Join(" ", messages);
        } // GetExceptionText

        public virtual BrowseIcon GetIcon(BrowseNodesFormIcon iconId)
        {
            switch (iconId)
            {
                case BrowseNodesFormIcon.None:
                    return null;
                case BrowseNodesFormIcon.Computer:
                    return new BrowseIcon(BrowseIcons.Computer, Color.Transparent);
                default:
                    return new BrowseIcon(BrowseIcons.Branch, Color.Transparent);
            }
        } // GetIcon

        public virtual BrowseNodesPresentationOptions GetPresentationOptions()
        {
            return new BrowseNodesPresentationOptions();
        } // GetPresentationOptions
    } // BrowsePresentation


    /// <summary>The general browse presentation, to which other presentations pass what they do not present themselves.</summary>
    public class DefaultBrowsePresentation : BrowsePresentation
    {
        [NotNull]
        public static DefaultBrowsePresentation Instance { get; } = new DefaultBrowsePresentation();
    } // DefaultBrowsePresentation


    /// <summary>Browse presentation for selecting an endpoint.</summary>
    public class EndpointBrowsePresentation : BrowsePresentation
    {
        public override string GetText(BrowseNodesTextId id)
        {
            switch (id)
            {
                case BrowseNodesTextId.Title:
                case BrowseNodesTextId.WindowTitle:
                case BrowseNodesTextId.DialogTitle:
                case BrowseNodesTextId.FormTitle:
                    return "Select Endpoint";
                case BrowseNodesTextId.ListViewTitle:
                case BrowseNodesTextId.ListViewLabel:
                case BrowseNodesTextId.LeafListLabel:
                    return "Endpoints:";
                default:
                    return base.GetText(id);
            }
        } // GetText
    } // EndpointBrowsePresentation


    /// <summary>Browse presentation for selecting a host and then an endpoint on it.</summary>
    public class HostAndEndpointBrowsePresentation : BrowsePresentation
    {
        public override string GetText(BrowseNodesTextId id)
        {
            switch (id)
            {
                case BrowseNodesTextId.Title:
                case BrowseNodesTextId.WindowTitle:
                case BrowseNodesTextId.DialogTitle:
                case BrowseNodesTextId.FormTitle:
                    return "Select Host and Endpoint";
                case BrowseNodesTextId.TreeViewTitle:
                case BrowseNodesTextId.NodesTreeLabel:
                    return "Hosts:";
                case BrowseNodesTextId.ListViewTitle:
                case BrowseNodesTextId.ListViewLabel:
                case BrowseNodesTextId.LeafListLabel:
                    return "Endpoints:";
                default:
                    return base.GetText(id);
            }
        } // GetText
    } // HostAndEndpointBrowsePresentation


    /// <summary>Placeholder icons of the browse forms (drawn, not loaded).</summary>
    public static class BrowseIcons
    {
        [NotNull] public static Bitmap Branch => _branch ?? (_branch = Make(Color.Goldenrod, false));
        [NotNull] public static Bitmap Leaf => _leaf ?? (_leaf = Make(Color.SteelBlue, true));
        [NotNull] public static Bitmap Computer => _computer ?? (_computer = Make(Color.SlateGray, false));
        [NotNull] public static Bitmap Root => _root ?? (_root = Make(Color.SeaGreen, false));

        [NotNull]
        private static Bitmap Make(Color color, bool round)
        {
            var bitmap = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                graphics.Clear(Color.Transparent);
                if (round)
                    graphics.FillEllipse(brush, 3, 3, 10, 10);
                else
                    graphics.FillRectangle(brush, 2, 3, 12, 10);
            }
            return bitmap;
        } // Make

        private static Bitmap _branch, _leaf, _computer, _root;
    } // BrowseIcons
} // BriviNex.BaseLib.Forms.Browsing
