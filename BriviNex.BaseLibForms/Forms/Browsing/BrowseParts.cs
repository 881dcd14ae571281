using System;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>An image shown for a node (in given states).</summary>
    public class BrowseStateIcon
    {
        public BrowseStateIcon([NotNull] Image image) : this(image, BrowseIconStates.None) { }

        public BrowseStateIcon([NotNull] Image image, BrowseIconStates states)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));
            Image = image;
            States = states;
        } // BrowseStateIcon

        public BrowseStateIcon([NotNull] Icon icon) : this(icon.ToBitmap()) { }

        [NotNull]
        public Image Image { get; private set; }

        public BrowseIconStates States { get; private set; }

        public static implicit operator BrowseStateIcon([CanBeNull] Icon icon) => (icon == null) ? null : new BrowseStateIcon(icon);

        public static implicit operator BrowseStateIcon([CanBeNull] Bitmap image) => (image == null) ? null : new BrowseStateIcon(image);
    } // BrowseStateIcon


    /// <summary>An icon of the browse form, with the color that is drawn transparent.</summary>
    public class BrowseIcon
    {
        public BrowseIcon([NotNull] Icon icon, Color transparentColor) : this(icon.ToBitmap(), transparentColor) { }

        public BrowseIcon([NotNull] Image image, Color transparentColor)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));
            Image = image;
            TransparentColor = transparentColor;
        } // BrowseIcon

        [NotNull]
        public Image Image { get; private set; }

        public Color TransparentColor { get; private set; }
    } // BrowseIcon


    /// <summary>Caption and width of a column of the nodes list, and the view it is meant for.</summary>
    public class BrowseColumnParameters
    {
        public BrowseColumnParameters([NotNull] string caption, int defaultWidth)
        {
            Caption = caption ?? "";
            DefaultWidth = defaultWidth;
            View = BrowseNodesFormViews.Details;
        } // BrowseColumnParameters

        [NotNull]
        public string Caption { get; set; }

        public int DefaultWidth { get; set; }

        public BrowseNodesFormViews View { get; set; }
    } // BrowseColumnParameters


    /// <summary>The style of a shown node, which a node presentation may modify.</summary>
    public class BrowseNodeStyle
    {
        public BrowseNodeStyle([NotNull] Font font, Color foreColor)
        {
            Font = font;
            ForeColor = foreColor;
        } // BrowseNodeStyle

        [NotNull]
        public Font Font { get; set; }

        public Color ForeColor { get; set; }
    } // BrowseNodeStyle


    /// <summary>Options that a browse presentation gives to the browse form.</summary>
    public class BrowseNodesPresentationOptions
    {
        public BrowseImageSize ImageSize { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;
    } // BrowseNodesPresentationOptions


    /// <summary>Options configuring which parts of the browse form or control are shown, and how.</summary>
    public class BrowseNodesControlOptions
    {
        public bool ShowTreeWithBranches { get; set; } = true;
        public bool ShowTreeWithLeaves { get; set; }
        public bool ShowListWithBranches { get; set; }
        public bool ShowListWithLeaves { get; set; } = true;
        public bool ShowSelectedNodesList { get; set; }
        public bool ShowBranchesFilter { get; set; }
        public bool ShowLeavesFilter { get; set; }
        public bool ShowImagesInNodesList { get; set; } = true;
        public bool ShowImagesInNodesTree { get; set; } = true;
        public bool ShowImagesInSelectedNodesList { get; set; } = true;
        public bool SelectedListBoxOnRight { get; set; }
        public bool ShowNodeInformationBox { get; set; } = true;
        public bool ShowNodeInformationLabel { get; set; }
        public bool ShowFormInformationBox { get; set; }
        public bool ShowAddNewLeaves { get; set; }
        public bool ShowAddNewBranches { get; set; }
        public bool ShowDeleteButton { get; set; }
        public bool ShowStatusInformation { get; set; } = true;
        public bool ShowNodePathInToolTip { get; set; }
        public bool ShowBackwardButton { get; set; }
        public bool ShowForwardButton { get; set; }
        public bool ShowUpButton { get; set; }
        public BrowseNodesToolBarLocation ToolBarLocation { get; set; } = BrowseNodesToolBarLocation.Top;
        public BrowseNodesFilterLocation BranchesFilterLocation { get; set; }
        public BrowseNodesFilterLocation LeavesFilterLocation { get; set; }
        public bool ListAllowAllViews { get; set; }
        public bool ListAllowViewDetails { get; set; }
        public bool SelectedListAllowAllViews { get; set; }
        public ColumnHeaderStyle ListHeaderStyle { get; set; } = ColumnHeaderStyle.Nonclickable;
        public ColumnHeaderStyle SelectedHeaderStyle { get; set; } = ColumnHeaderStyle.Nonclickable;
        public bool ExpandFirstLevelAfterShowForm { get; set; }
        public bool UpdateNodeInformationFromNodesTree { get; set; } = true;
        public bool UpdateNodeInformationFromNodesList { get; set; } = true;
        public bool UpdateNodeInformationFromSelectedList { get; set; } = true;
        public int BranchesFilterGridHeight { get; set; }
        public int LeavesFilterGridHeight { get; set; }
        /// <summary>Width of the tree box; a negative value is a percentage of the whole width.</summary>
        public int TreeBoxWidth { get; set; } = -50;
        /// <summary>Width of the list box; a negative value is a percentage of the whole width.</summary>
        public int ListBoxWidth { get; set; } = -50;
        public int TreeBoxMinimumWidth { get; set; }
        public int ListBoxMinimumWidth { get; set; }
        public int SelectedListBoxMinimumHeight { get; set; } = 96;
        public int NodeInformationBoxHeight { get; set; } = 100;
        public int FormInformationBoxHeight { get; set; } = 29;
        public int ToolBarVerticalHeight { get; set; }
    } // BrowseNodesControlOptions
} // BriviNex.BaseLib.Forms.Browsing
