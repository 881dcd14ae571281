using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Lets the user choose a member path (e.g. <c>Location.X</c>) in a tree: a member that leads to more members
    /// (by the <see cref="MemberInfoProvider"/>) expands into them. Enter, a double-click or OK invokes the command;
    /// Escape or Cancel invokes it with <see cref="EscapePressed"/> set.
    /// </summary>
    [ToolboxItem(false)]
    public class MemberPathInput : UserControl, ISupportInitialize
    {
        public MemberPathInput()
        {
            _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            _tree.BeforeExpand += (sender, e) => ExpandNode(e.Node);
            _tree.NodeMouseDoubleClick += (sender, e) => { if (SelectedMemberPath != null) InvokeCommand(false); };
            _buttons = MemberInput.CreateCommandButtons(InvokeCommand);
            Controls.Add(_tree);
            Controls.Add(_buttons);
            Size = new Size(320, 280);
        } // MemberPathInput

        /// <summary>Whether the OK and Cancel buttons are shown.</summary>
        public bool CommandButtonsVisible
        {
            get { return _commandButtonsVisible; }
            set { _buttons.Visible = _commandButtonsVisible = value; }
        }

        /// <summary>Tells which members a path leads to; without it, only the top members are listed.</summary>
        [CanBeNull]
        public IMemberInfoProvider MemberInfoProvider
        {
            get { return _memberInfoProvider; }
            set { _memberInfoProvider = value; Fill(); }
        }

        /// <summary>The top members.</summary>
        [NotNull]
        public IEnumerable<MemberInfo> Members
        {
            get { return _members; }
            set { _members = value ?? Enumerable.Empty<MemberInfo>(); Fill(); }
        }

        /// <summary>The kinds of members a path may end with that are listed (members that lead further always are).</summary>
        public MemberTypes MemberTypeFilter
        {
            get { return _memberTypeFilter; }
            set { _memberTypeFilter = value; Fill(); }
        }

        /// <summary>The kinds of members a chosen path may end with.</summary>
        public MemberTypes AllowedFinalMemberTypes
        {
            get { return _allowedFinalMemberTypes; }
            set { _allowedFinalMemberTypes = value; Fill(); }
        }

        /// <summary>The default path, shown in bold and selected when no other path is.</summary>
        [CanBeNull]
        public string DefaultMemberPath
        {
            get { return _defaultMemberPath; }
            set { _defaultMemberPath = value; Fill(); }
        }

        /// <summary>The selected path, or <c>null</c> when the selected node cannot end a path.</summary>
        [CanBeNull]
        public string SelectedMemberPath
        {
            get
            {
                var memberInfoPath = _tree.SelectedNode?.Tag as MemberInfoPath;
                return ((memberInfoPath != null) && IsFinal(memberInfoPath)) ? memberInfoPath.ToString() : null;
            }
            set { _selectedMemberPath = value; Fill(); }
        }

        /// <summary>Whether the input was left with Escape or Cancel.</summary>
        public bool EscapePressed { get; private set; }

        /// <summary>Raised when the user accepts or cancels the input.</summary>
        public event EventHandler CommandInvoked;

        public void BeginInit()
        {
            _initializing = true;
        } // BeginInit

        public void EndInit()
        {
            _initializing = false;
            Fill();
        } // EndInit

        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape:
                    InvokeCommand(true);
                    return true;
                case Keys.Enter:
                    if (SelectedMemberPath == null)
                        break;
                    InvokeCommand(false);
                    return true;
            }
            return base.ProcessDialogKey(keyData);
        } // ProcessDialogKey

        private void InvokeCommand(bool escape)
        {
            EscapePressed = escape;
            CommandInvoked?.Invoke(this, EventArgs.Empty);
        } // InvokeCommand

        private bool IsFinal([NotNull] MemberInfoPath memberInfoPath)
        {
            MemberInfo memberInfo = memberInfoPath.MemberInfo;
            if ((memberInfo == null) || ((memberInfo.MemberType & _allowedFinalMemberTypes) == 0))
                return false;
            return (_memberInfoProvider == null) || _memberInfoProvider.IsFinal(memberInfoPath);
        } // IsFinal

        private void AddNodes([NotNull] TreeNodeCollection nodes, [NotNull] MemberInfoPath parent, [NotNull] IEnumerable<MemberInfo> members)
        {
            foreach (MemberInfo memberInfo in members.OrderBy(m => m.Name))
            {
                var memberInfoPath = new MemberInfoPath(parent, memberInfo);
                bool intermediate = (_memberInfoProvider != null) && _memberInfoProvider.IsIntermediate(memberInfoPath);
                bool final = IsFinal(memberInfoPath);
                if (!intermediate && !(final && ((memberInfo.MemberType & _memberTypeFilter) != 0)))
                    continue;
                var node = new TreeNode(memberInfo.Name) { Tag = memberInfoPath };
                if (!final)
                    node.ForeColor = SystemColors.GrayText;
                if (memberInfoPath.ToString() == _defaultMemberPath)
                    node.NodeFont = new Font(_tree.Font, FontStyle.Bold);
                if (intermediate)
                    node.Nodes.Add(new TreeNode());     // Placeholder until expanded
                nodes.Add(node);
            }
        } // AddNodes

        private void ExpandNode([NotNull] TreeNode node)
        {
            var memberInfoPath = node.Tag as MemberInfoPath;
            if ((memberInfoPath == null) || (_memberInfoProvider == null) || (node.Nodes.Count != 1) || (node.Nodes[0].Tag != null))
                return;
            _tree.BeginUpdate();
            node.Nodes.Clear();
            AddNodes(node.Nodes, memberInfoPath, _memberInfoProvider.GetMembers(memberInfoPath));
            _tree.EndUpdate();
        } // ExpandNode

        private void Fill()
        {
            if (_initializing)
                return;
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            AddNodes(_tree.Nodes, new MemberInfoPath(null, null), _members);
            _tree.EndUpdate();
            string pathToSelect = _selectedMemberPath ?? _defaultMemberPath;
            if (string.IsNullOrEmpty(pathToSelect))
                return;
            // Walk the elements of the path down the tree, expanding on the way.
            TreeNodeCollection nodes = _tree.Nodes;
            string[] elements = ElementPath.Split(pathToSelect);
            for (int i = 0; i < elements.Length; i++)
            {
                TreeNode node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == elements[i]);
                if (node == null)
                    return;
                if (i == elements.Length - 1)
                {
                    _tree.SelectedNode = node;
                    return;
                }
                node.Expand();
                nodes = node.Nodes;
            }
        } // Fill

        [NotNull] private readonly TreeView _tree;
        [NotNull] private readonly Control _buttons;
        private bool _commandButtonsVisible = true;
        [CanBeNull] private IMemberInfoProvider _memberInfoProvider;
        [NotNull] private IEnumerable<MemberInfo> _members = Enumerable.Empty<MemberInfo>();
        private MemberTypes _memberTypeFilter = MemberTypes.All;
        private MemberTypes _allowedFinalMemberTypes = MemberTypes.All;
        [CanBeNull] private string _defaultMemberPath;
        [CanBeNull] private string _selectedMemberPath;
        private bool _initializing;
    } // MemberPathInput
} // BriviNex.BaseLib.Forms
