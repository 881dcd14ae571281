using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>How the browse form as a whole is presented: texts, icons, columns.</summary>
    public interface IBrowsePresentation
    {
        [NotNull] IEnumerable<Guid> GetStaticColumns();

        [CanBeNull] string GetText(BrowseNodesTextId id);

        [NotNull] IEnumerable<Rectangle> GetIconLayout(BrowseNodesFormViews view, BrowseImageSize imageSize);

        [NotNull] IEnumerable<BrowseStateIcon> GetDefaultIcons();

        [CanBeNull] BrowseColumnParameters GetDisplayNameColumnParameters(BrowseNodesFormViews view);

        [NotNull] string GetExceptionText([NotNull] Exception exception);

        [CanBeNull] BrowseIcon GetIcon(BrowseNodesFormIcon iconId);

        [CanBeNull] BrowseNodesPresentationOptions GetPresentationOptions();
    } // IBrowsePresentation


    /// <summary>How nodes of given kinds are presented: names, icons, columns, information texts, menus.
    /// A member returns null (or false, or nothing) for a node it does not present.</summary>
    public interface INodePresentation
    {
        bool CreateNode([NotNull] object parentNode, [NotNull] Type type, [CanBeNull] out object nodeCreated);

        bool EditNode([NotNull] object oldNode, [CanBeNull] out object newNode);

        [CanBeNull] IEnumerable<BrowseStateIcon> GetBrowseStateIcons(Guid iconGuid);

        [CanBeNull] BrowseColumnParameters GetColumnParameters(Guid columnGuid);

        [CanBeNull] IEnumerable<Guid> GetColumnsForParent([NotNull] object parentNode);

        [CanBeNull] string GetContent([NotNull] object node, Guid columnGuid);

        [CanBeNull] IEnumerable<ToolStripItem> GetContextMenuItems([NotNull] object node);

        [CanBeNull] string GetCreateNodeNameHint([NotNull] object parentNode, [NotNull] Type type);

        [CanBeNull] object GetDefaultBranchFilter([NotNull] object parentNode);

        [CanBeNull] object GetDefaultLeafFilter([NotNull] object parentNode);

        [CanBeNull] string GetDisplayName([NotNull] object node, BrowseNodesFormViews view);

        [CanBeNull] string GetInfoText([NotNull] object node);

        [CanBeNull] IEnumerable<Guid?> GetNodeIconGuids([NotNull] object node);

        [CanBeNull] IEnumerable<Guid> GetTypeIconGuids([NotNull] Type type);

        [CanBeNull] IEnumerable<Guid> GetTypeColumns([NotNull] Type type);

        [CanBeNull] string GetTypeName([NotNull] Type type);

        bool ModifyNodeStyle([NotNull] object node, BrowseIconStates nodeStates, [NotNull] BrowseNodeStyle nodeStyle);

        void NodeCreated([NotNull] object node);

        void NodeEdited([NotNull] object node);
    } // INodePresentation


    /// <summary>What a browse control or dialog needs to browse: the browseable, presentations, options, paths.</summary>
    public interface IBrowseSupport
    {
        [NotNull] IBrowseable CreateBrowseable();

        [NotNull] IBrowsePresentation CreateBrowsePresentation();

        [NotNull] BrowseNodesControlOptions CreateControlOptions();

        [NotNull] INodePresentation CreateNodePresentation();

        /// <summary>Path (root first) of the node to make current.</summary>
        [NotNull] IEnumerable<object> CurrentPath { get; }

        /// <summary>Paths of the nodes to select initially (multi-select).</summary>
        [NotNull] IEnumerable<IEnumerable<object>> SelectedNodePaths { get; }

        /// <summary>Number of tree levels expanded initially.</summary>
        int MinimumLevel { get; }

        bool MultiSelect { get; }

        BrowseTerminalNodePlace TerminalNodePlace { get; }

        /// <summary>Whether the node can be selected.</summary>
        bool SelectableFilter([NotNull] object node);
    } // IBrowseSupport
} // BriviNex.BaseLib.Forms.Browsing
