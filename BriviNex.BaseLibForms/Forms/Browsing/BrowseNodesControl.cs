using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// Lists the nodes of a browseable: a tree of branches, a list of the current branch's nodes, an information box,
    /// and (multi-select) a list of selected nodes. Reports the current node path and the selected node paths.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class BrowseNodesControl : UserControl
    {
        public BrowseNodesControl()
        {
            _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ImageList = _images };
            _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false,
                MultiSelect = false, SmallImageList = _images };
            _list.Columns.Add("Name", 250);
            _info = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = SystemColors.Info };
            _selected = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, SmallImageList = _images,
                HeaderStyle = ColumnHeaderStyle.None };
            _selected.Columns.Add("Name", 400);
            _status = new Label { Dock = DockStyle.Bottom, Height = 18, AutoEllipsis = true, ForeColor = Color.DarkRed };
            var addButton = new Button { Text = "Add", Width = 75, Dock = DockStyle.Right };
            var removeButton = new Button { Text = "Remove", Width = 75, Dock = DockStyle.Right };
            addButton.Click += (sender, e) => AddSelected(CurrentNode);
            removeButton.Click += (sender, e) => RemoveSelected();
            _selectedPanel = new Panel { Dock = DockStyle.Bottom, Height = 96, Visible = false };
            var buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            buttonPanel.Controls.Add(addButton);
            buttonPanel.Controls.Add(removeButton);
            _selectedPanel.Controls.Add(_selected);
            _selectedPanel.Controls.Add(buttonPanel);

            _rightSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            _rightSplit.Panel1.Controls.Add(_list);
            _rightSplit.Panel2.Controls.Add(_info);
            _mainSplit = new SplitContainer { Dock = DockStyle.Fill };
            _mainSplit.Panel1.Controls.Add(_tree);
            _mainSplit.Panel2.Controls.Add(_rightSplit);
            Controls.Add(_mainSplit);
            Controls.Add(_selectedPanel);
            Controls.Add(_status);

            _tree.BeforeExpand += (sender, e) => LoadChildren(e.Node);
            _tree.AfterSelect += (sender, e) => { if (_updating == 0) OnTreeSelect(e.Node); };
            _tree.NodeMouseClick += (sender, e) => { if (e.Button == MouseButtons.Right) { _tree.SelectedNode = e.Node; ShowContextMenu(_tree, e.Location); } };
            _tree.NodeMouseDoubleClick += (sender, e) => { if (e.Node.Nodes.Count == 0) Activate(Info(e.Node)); };
            _list.SelectedIndexChanged += (sender, e) => { if (_updating == 0) OnListSelect(); };
            _list.ItemActivate += (sender, e) => OnListActivate();
            _list.MouseClick += (sender, e) => { if (e.Button == MouseButtons.Right) ShowContextMenu(_list, e.Location); };
            _selected.SelectedIndexChanged += (sender, e) =>
            {
                if (_selected.SelectedItems.Count != 0 && Options.UpdateNodeInformationFromSelectedList)
                    ShowInfo(((NodeInfo)_selected.SelectedItems[0].Tag).Node);
            };
            Size = new Size(450, 300);
        } // BrowseNodesControl

        #region Properties

        [CanBeNull] public IBrowseable Browseable { get; set; }

        [NotNull]
        public INodePresentation NodePresentation
        {
            get { return _nodePresentation; }
            set { _nodePresentation = value ?? new TypeEnhancedNodePresentation(new NodePresentation()); }
        }

        [NotNull]
        public IBrowsePresentation BrowsePresentation
        {
            get { return _browsePresentation; }
            set { _browsePresentation = value ?? DefaultBrowsePresentation.Instance; }
        }

        [NotNull]
        public BrowseNodesControlOptions Options
        {
            get { return _options; }
            set { _options = value ?? new BrowseNodesControlOptions(); }
        }

        /// <summary>Decides which nodes can be selected; null allows all.</summary>
        [CanBeNull] public Func<object, bool> SelectableFilter { get; set; }

        public bool MultiSelect { get; set; }

        /// <summary>Number of tree levels expanded when the tree is (re)loaded.</summary>
        public int MinimumLevel { get; set; }

        public BrowseNodesFormMode Mode { get; set; }

        public BrowseControlKinds Kind { get; set; }

        /// <summary>Path (root first) of the current node.</summary>
        [NotNull]
        public IEnumerable<object> CurrentPath
        {
            get
            {
                var info = CurrentNode;
                return (info != null) ? info.Path.ToList() : _pendingPath.ToList();
            }
            set
            {
                _pendingPath = (value ?? Enumerable.Empty<object>()).ToList();
                Navigate(_pendingPath);
            }
        }

        /// <summary>Paths of the selected nodes: in multi-select the selected list, otherwise the current node if it can be selected.</summary>
        [NotNull]
        public IEnumerable<IEnumerable<object>> SelectedNodePaths
        {
            get
            {
                if (MultiSelect)
                    return _selected.Items.Cast<ListViewItem>().Select(item => (IEnumerable<object>)((NodeInfo)item.Tag).Path.ToList()).ToList();
                var info = CurrentNode;
                return (info != null && IsSelectable(info)) ? new[] { (IEnumerable<object>)info.Path.ToList() } : new IEnumerable<object>[0];
            }
            set
            {
                _selected.Items.Clear();
                if (value == null)
                    return;
                foreach (var path in value)
                {
                    var list = path.ToList();
                    if (list.Count != 0)
                        AddSelected(new NodeInfo(list[list.Count - 1], list, false));
                }
            }
        }

        /// <summary>The node whose information is shown: the selected list node, else the current tree node.</summary>
        [CanBeNull]
        internal NodeInfo CurrentNode
        {
            get
            {
                if (_list.SelectedItems.Count != 0)
                    return (NodeInfo)_list.SelectedItems[0].Tag;
                return (_tree.SelectedNode != null) ? Info(_tree.SelectedNode) : null;
            }
        }

        /// <summary>Whether there is a selection that can be accepted.</summary>
        public bool HasSelection => MultiSelect ? _selected.Items.Count != 0 : SelectedNodePaths.Any();

        #endregion

        /// <summary>Raised when the current node changes by the user.</summary>
        public event EventHandler CurrentPathChanged;

        /// <summary>Raised when the selected node paths change by the user.</summary>
        public event EventHandler SelectionChanged;

        /// <summary>Raised when the user activates (double-clicks) a node that can be selected.</summary>
        public event EventHandler NodeActivated;

        /// <summary>Applies the options and kind, and reloads the tree from the root of the current path.</summary>
        public void Reload()
        {
            _list.HeaderStyle = Options.ListHeaderStyle;
            _list.Columns[0].Text = BrowsePresentation.GetDisplayNameColumnParameters(BrowseNodesFormViews.Details)?.Caption ?? "Name";
            _rightSplit.Panel2Collapsed = !Options.ShowNodeInformationBox;
            _status.Visible = Options.ShowStatusInformation;
            _selectedPanel.Visible = MultiSelect;
            _mainSplit.Panel1Collapsed = (Kind == BrowseControlKinds.Analog);
            _mainSplit.Panel2Collapsed = (Kind == BrowseControlKinds.Item);
            _status.Text = "";
            _tree.Nodes.Clear();
            _list.Items.Clear();
            var path = _pendingPath;
            if (path.Count == 0 || Browseable == null)
                return;
            var root = NewTreeNode(new NodeInfo(path[0], new List<object> { path[0] }, true));
            _tree.Nodes.Add(root);
            Navigate(path);
            if (MinimumLevel > 0 || Options.ExpandFirstLevelAfterShowForm)
                root.Expand();
        } // Reload

        #region Navigation

        private void Navigate([NotNull] List<object> path)
        {
            if (Browseable == null || path.Count == 0)
                return;
            _updating++;
            try
            {
                if (_tree.Nodes.Count == 0 || !Match(null, Info(_tree.Nodes[0]).Node, path[0]))
                {
                    _tree.Nodes.Clear();
                    _tree.Nodes.Add(NewTreeNode(new NodeInfo(path[0], new List<object> { path[0] }, true)));
                }
                TreeNode treeNode = _tree.Nodes[0];
                object leaf = null;
                for (int i = 1; i < path.Count; i++)
                {
                    var parent = Info(treeNode);
                    LoadChildren(treeNode);
                    TreeNode child = treeNode.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag is NodeInfo && Match(parent.Node, Info(n).Node, path[i]));
                    if (child == null && (i < path.Count - 1 || SafeIsBranch(parent.Node, path[i])))
                    {
                        // A node the browsing does not list (e.g. entered by hand) is added so that the path can be shown.
                        child = NewTreeNode(new NodeInfo(path[i], path.Take(i + 1).ToList(), true));
                        treeNode.Nodes.Add(child);
                    }
                    if (child == null)
                    {
                        leaf = path[i];
                        break;
                    }
                    treeNode.Expand();
                    treeNode = child;
                }
                _tree.SelectedNode = treeNode;
                treeNode.EnsureVisible();
                FillList(Info(treeNode));
                if (leaf != null)
                {
                    var parentNode = Info(treeNode).Node;
                    ListViewItem item = _list.Items.Cast<ListViewItem>().FirstOrDefault(it => Match(parentNode, ((NodeInfo)it.Tag).Node, leaf));
                    if (item == null)
                    {
                        item = NewListItem(new NodeInfo(leaf, path.ToList(), false));
                        _list.Items.Add(item);
                    }
                    item.Selected = true;
                    item.EnsureVisible();
                }
                ShowInfo(CurrentNode?.Node);
            }
            finally
            {
                _updating--;
            }
        } // Navigate

        private void OnTreeSelect([NotNull] TreeNode treeNode)
        {
            _updating++;
            try
            {
                FillList(Info(treeNode));
            }
            finally
            {
                _updating--;
            }
            if (Options.UpdateNodeInformationFromNodesTree)
                ShowInfo(Info(treeNode).Node);
            OnCurrentChanged();
        } // OnTreeSelect

        private void OnListSelect()
        {
            var info = CurrentNode;
            if (info != null && Options.UpdateNodeInformationFromNodesList)
                ShowInfo(info.Node);
            OnCurrentChanged();
        } // OnListSelect

        private void OnListActivate()
        {
            if (_list.SelectedItems.Count == 0)
                return;
            var info = (NodeInfo)_list.SelectedItems[0].Tag;
            if (info.Node == UpNode)
            {
                var parent = _tree.SelectedNode?.Parent;
                if (parent != null)
                    _tree.SelectedNode = parent;
                return;
            }
            if (info.IsBranch)
            {
                var treeNode = _tree.SelectedNode;
                if (treeNode == null)
                    return;
                LoadChildren(treeNode);
                treeNode.Expand();
                var child = treeNode.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag == info || (n.Tag is NodeInfo && Equals(Info(n).Node, info.Node)));
                if (child != null)
                    _tree.SelectedNode = child;
                return;
            }
            Activate(info);
        } // OnListActivate

        private void Activate([CanBeNull] NodeInfo info)
        {
            if (info == null || !IsSelectable(info))
                return;
            if (MultiSelect)
                AddSelected(info);
            else
                NodeActivated?.Invoke(this, EventArgs.Empty);
        } // Activate

        private void OnCurrentChanged()
        {
            CurrentPathChanged?.Invoke(this, EventArgs.Empty);
            if (!MultiSelect)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
        } // OnCurrentChanged

        private void AddSelected([CanBeNull] NodeInfo info)
        {
            if (info == null || !IsSelectable(info))
                return;
            if (_selected.Items.Cast<ListViewItem>().Any(item => ((NodeInfo)item.Tag).Path.SequenceEqual(info.Path)))
                return;
            var listItem = NewListItem(info);
            listItem.Text = string.Join(" / ", info.Path.Skip(1).Select(node => DisplayName(node)));
            _selected.Items.Add(listItem);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        } // AddSelected

        private void RemoveSelected()
        {
            foreach (ListViewItem item in _selected.SelectedItems.Cast<ListViewItem>().ToList())
                _selected.Items.Remove(item);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        } // RemoveSelected

        #endregion

        #region Browsing

        private void LoadChildren([NotNull] TreeNode treeNode)
        {
            var info = Info(treeNode);
            if (info == null || info.Loaded || Browseable == null)
                return;
            info.Loaded = true;
            var added = treeNode.Nodes.Cast<TreeNode>().Where(n => n.Tag is NodeInfo).ToList();
            treeNode.Nodes.Clear();
            var branches = Browse(info, true);
            foreach (var branch in branches)
            {
                added.RemoveAll(n => Match(info.Node, Info(n).Node, branch.Node));
                treeNode.Nodes.Add(NewTreeNode(branch));
            }
            treeNode.Nodes.AddRange(added.ToArray());
            if (Kind == BrowseControlKinds.Item || Options.ShowTreeWithLeaves)
                foreach (var leaf in Browse(info, false))
                    treeNode.Nodes.Add(NewTreeNode(leaf));
        } // LoadChildren

        [NotNull]
        private List<NodeInfo> Browse([NotNull] NodeInfo parent, bool branches)
        {
            IEnumerable<object> nodes;
            IEnumerable<Exception> exceptions;
            try
            {
                Cursor = Cursors.WaitCursor;
                if (branches)
                    Browseable.BrowseBranches(parent.Node, null, out nodes, out exceptions);
                else
                    Browseable.BrowseLeaves(parent.Node, null, out nodes, out exceptions);
            }
            catch (Exception exception)
            {
                nodes = null;
                exceptions = new[] { exception };
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            var exceptionList = (exceptions ?? Enumerable.Empty<Exception>()).Where(e => e != null).ToList();
            if (exceptionList.Count != 0)
                _status.Text = string.Join(" ", exceptionList.Select(e => BrowsePresentation.GetExceptionText(e)));
            return (nodes ?? Enumerable.Empty<object>()).Where(node => node != null)
                .Select(node => new NodeInfo(node, parent.Path.Concat(new[] { node }).ToList(), branches)).ToList();
        } // Browse

        private void FillList([CanBeNull] NodeInfo parent)
        {
            _list.BeginUpdate();
            try
            {
                _list.Items.Clear();
                if (parent == null || Kind == BrowseControlKinds.Item)
                    return;
                if (Kind == BrowseControlKinds.Analog && parent.Path.Count > 1)
                    _list.Items.Add(new ListViewItem("..") { Tag = new NodeInfo(UpNode, parent.Path, true) });
                if (Options.ShowListWithBranches || Kind == BrowseControlKinds.Analog || !Options.ShowTreeWithBranches)
                    foreach (var branch in Browse(parent, true))
                        _list.Items.Add(NewListItem(branch));
                if (Options.ShowListWithLeaves)
                    foreach (var leaf in Browse(parent, false))
                        _list.Items.Add(NewListItem(leaf));
            }
            finally
            {
                _list.EndUpdate();
            }
        } // FillList

        private bool IsSelectable([NotNull] NodeInfo info)
        {
            if (info.Node == UpNode)
                return false;
            if (Mode == BrowseNodesFormMode.SelectLeaf && info.IsBranch && SelectableFilter == null)
                return false;
            if (Mode == BrowseNodesFormMode.SelectBranch && !info.IsBranch)
                return false;
            try
            {
                return (SelectableFilter == null) || SelectableFilter(info.Node);
            }
            catch (Exception)
            {
                return false;
            }
        } // IsSelectable

        private bool Match([CanBeNull] object parentNode, [NotNull] object nodeA, [NotNull] object nodeB)
        {
            if (Equals(nodeA, nodeB))
                return true;
            try
            {
                return Browseable != null && Browseable.MatchNode(parentNode, nodeA, nodeB);
            }
            catch (Exception)
            {
                return false;
            }
        } // Match

        private bool SafeIsBranch([CanBeNull] object parentNode, [NotNull] object node)
        {
            try
            {
                return Browseable.IsBranch(parentNode, node);
            }
            catch (Exception)
            {
                return false;
            }
        } // SafeIsBranch

        #endregion

        #region Presentation

        [NotNull]
        private TreeNode NewTreeNode([NotNull] NodeInfo info)
        {
            var treeNode = new TreeNode(DisplayName(info.Node)) { Tag = info };
            treeNode.ImageKey = treeNode.SelectedImageKey = ImageKey(info);
            if (info.IsBranch)
                treeNode.Nodes.Add(new TreeNode("...")); // placeholder until the children are browsed
            var style = new BrowseNodeStyle(Font, ForeColor);
            if (SafeModifyStyle(info.Node, style))
            {
                treeNode.NodeFont = style.Font;
                treeNode.ForeColor = style.ForeColor;
            }
            if (Options.ShowNodePathInToolTip)
                treeNode.ToolTipText = string.Join(" / ", info.Path.Select(node => DisplayName(node)));
            return treeNode;
        } // NewTreeNode

        [NotNull]
        private ListViewItem NewListItem([NotNull] NodeInfo info)
        {
            var item = new ListViewItem(DisplayName(info.Node)) { Tag = info, ImageKey = ImageKey(info) };
            var style = new BrowseNodeStyle(Font, ForeColor);
            if (SafeModifyStyle(info.Node, style))
            {
                item.Font = style.Font;
                item.ForeColor = style.ForeColor;
            }
            return item;
        } // NewListItem

        [NotNull]
        private string DisplayName([NotNull] object node)
        {
            try
            {
                return NodePresentation.GetDisplayName(node, BrowseNodesFormViews.Details) ?? node.ToString() ?? "";
            }
            catch (Exception)
            {
                return node.ToString() ?? "";
            }
        } // DisplayName

        private bool SafeModifyStyle([NotNull] object node, [NotNull] BrowseNodeStyle style)
        {
            try
            {
                return NodePresentation.ModifyNodeStyle(node, BrowseIconStates.None, style);
            }
            catch (Exception)
            {
                return false;
            }
        } // SafeModifyStyle

        [NotNull]
        private string ImageKey([NotNull] NodeInfo info)
        {
            try
            {
                var guid = (NodePresentation.GetNodeIconGuids(info.Node) ?? Enumerable.Empty<Guid?>()).FirstOrDefault(g => g != null);
                if (guid != null)
                {
                    string key = guid.Value.ToString();
                    if (_images.Images.ContainsKey(key))
                        return key;
                    var icon = NodePresentation.GetBrowseStateIcons(guid.Value)?.FirstOrDefault();
                    if (icon != null)
                    {
                        _images.Images.Add(key, icon.Image);
                        return key;
                    }
                }
            }
            catch (Exception)
            {
                // no icon of its own: the default one below
            }
            string defaultKey = info.IsBranch ? "branch" : "leaf";
            if (!_images.Images.ContainsKey(defaultKey))
                _images.Images.Add(defaultKey, info.IsBranch ? BrowseIcons.Branch : BrowseIcons.Leaf);
            return defaultKey;
        } // ImageKey

        private void ShowInfo([CanBeNull] object node)
        {
            string text = null;
            if (node != null && node != UpNode)
                try
                {
                    text = NodePresentation.GetInfoText(node);
                }
                catch (Exception exception)
                {
                    text = BrowsePresentation.GetExceptionText(exception);
                }
            SetRichText(_info, text);
        } // ShowInfo

        /// <summary>Shows the text, in RTF or plain, in the rich text box.</summary>
        internal static void SetRichText([NotNull] RichTextBox richTextBox, [CanBeNull] string text)
        {
            try
            {
                if (text != null && text.StartsWith(@"{\rtf", StringComparison.Ordinal))
                    richTextBox.Rtf = text;
                else
                    richTextBox.Text = text ?? "";
            }
            catch (ArgumentException)
            {
                richTextBox.Text = text;
            }
        } // SetRichText

        private void ShowContextMenu([NotNull] Control control, Point location)
        {
            var info = CurrentNode;
            if (info == null || info.Node == UpNode)
                return;
            var items = (NodePresentation.GetContextMenuItems(info.Node) ?? Enumerable.Empty<ToolStripItem>()).ToArray();
            if (items.Length == 0)
                return;
            var menu = new ContextMenuStrip();
            menu.Items.AddRange(items);
            menu.Closed += (sender, e) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(control, location);
        } // ShowContextMenu

        [CanBeNull]
        private static NodeInfo Info([CanBeNull] TreeNode treeNode) => treeNode?.Tag as NodeInfo;

        #endregion

        /// <summary>A shown node, with its path from the root.</summary>
        internal sealed class NodeInfo
        {
            public NodeInfo([NotNull] object node, [NotNull] List<object> path, bool isBranch)
            {
                Node = node;
                Path = path;
                IsBranch = isBranch;
            } // NodeInfo

            [NotNull] public object Node { get; }
            [NotNull] public List<object> Path { get; }
            public bool IsBranch { get; }
            public bool Loaded { get; set; }
        } // NodeInfo

        private static readonly object UpNode = new object();

        [NotNull] private readonly ImageList _images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        [NotNull] private readonly TreeView _tree;
        [NotNull] private readonly ListView _list;
        [NotNull] private readonly RichTextBox _info;
        [NotNull] private readonly ListView _selected;
        [NotNull] private readonly Panel _selectedPanel;
        [NotNull] private readonly Label _status;
        [NotNull] private readonly SplitContainer _mainSplit;
        [NotNull] private readonly SplitContainer _rightSplit;
        [NotNull] private INodePresentation _nodePresentation = new TypeEnhancedNodePresentation(new NodePresentation());
        [NotNull] private IBrowsePresentation _browsePresentation = DefaultBrowsePresentation.Instance;
        [NotNull] private BrowseNodesControlOptions _options = new BrowseNodesControlOptions();
        [NotNull] private List<object> _pendingPath = new List<object>();
        private int _updating;
    } // BrowseNodesControl
} // BriviNex.BaseLib.Forms.Browsing
