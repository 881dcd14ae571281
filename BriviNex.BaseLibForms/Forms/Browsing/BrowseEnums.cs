using System;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>Identifies a text of the browse form that the browse presentation supplies.</summary>
    public enum BrowseNodesTextId
    {
        Title, WindowTitle, DialogTitle, FormTitle, Description, InfoTitle, InfoSideText, ContextInfoText, OtherInformation,
        TreeViewTitle, ListViewTitle, FolderPaneCaption, ItemsPaneCaption, NodesTreeLabel, ListViewLabel, FormListViewLabel,
        BranchTreeLabel, BranchListLabel, LeafListLabel, BranchFilterLabel, LeafFilterLabel, ItemIDBoxLabel,
        NodeInformationLabel, FormNodeInformationLabel, FormNodeInformationText, ErrorText_CannotConnect,
    } // BrowseNodesTextId

    /// <summary>A view (of the nodes list) or part of the browse form.</summary>
    public enum BrowseNodesFormViews
    {
        LargeIcon, LargeIcons, Details, SmallIcon, List, Tile, FilteredElement, ItemIDBox,
    } // BrowseNodesFormViews

    /// <summary>Identifies an icon of the browse form.</summary>
    public enum BrowseNodesFormIcon
    {
        None, FormIcon, FormTitle, Computer, UABrowseTag, Waiting,
    } // BrowseNodesFormIcon

    /// <summary>Size of the images shown for nodes.</summary>
    public enum BrowseImageSize
    {
        Small, Large,
    } // BrowseImageSize

    /// <summary>States of a node that its icon or style may reflect.</summary>
    [Flags]
    public enum BrowseIconStates
    {
        None = 0, Selected = 1, Expanded = 2, Disabled = 4, Error = 8,
    } // BrowseIconStates

    /// <summary>Where a filter box is placed.</summary>
    public enum BrowseNodesFilterLocation
    {
        Top, Bottom, Below, BottomOfTreeBox,
    } // BrowseNodesFilterLocation

    /// <summary>Where the tool bar is placed.</summary>
    public enum BrowseNodesToolBarLocation
    {
        None, Top, TopRight, Right, Bottom, InTreeBox,
    } // BrowseNodesToolBarLocation

    /// <summary>Where terminal nodes (leaves) are shown.</summary>
    public enum BrowseTerminalNodePlace
    {
        List, NodesList, Tree,
    } // BrowseTerminalNodePlace

    /// <summary>What the user selects in the browse form.</summary>
    public enum BrowseNodesFormMode
    {
        SelectAny, SelectLeaf, SelectBranch,
    } // BrowseNodesFormMode

    /// <summary>
    /// The layout of a browse control: the default shows a tree of branches beside a list of the current branch's nodes;
    /// <see cref="Item"/> shows one tree holding branches and leaves; <see cref="Analog"/> shows one list of the current
    /// branch's nodes, entered by a double click and left through its ".." entry.
    /// </summary>
    public enum BrowseControlKinds
    {
        Default, Item, Analog,
    } // BrowseControlKinds
} // BriviNex.BaseLib.Forms.Browsing
