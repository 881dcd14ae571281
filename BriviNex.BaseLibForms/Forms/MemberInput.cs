using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Lets the user choose a member (e.g. in a drop-down of a member name editor). Enter, a double-click or OK
    /// invokes the command with the selection; Escape or Cancel invokes it with <see cref="EscapePressed"/> set.
    /// </summary>
    [ToolboxItem(false)]
    public class MemberInput : UserControl, ISupportInitialize
    {
        public MemberInput()
        {
            _list = new ListView
            {
                Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
            };
            _list.Columns.Add("Member", 150);
            _list.Columns.Add("Kind", 70);
            _list.Columns.Add("Type", 120);
            _list.ItemActivate += (sender, e) => InvokeCommand(false);
            _buttons = CreateCommandButtons(InvokeCommand);
            Controls.Add(_list);
            Controls.Add(_buttons);
            Size = new Size(360, 240);
        } // MemberInput

        /// <summary>Whether the OK and Cancel buttons are shown.</summary>
        public bool CommandButtonsVisible
        {
            get { return _commandButtonsVisible; }
            set { _buttons.Visible = _commandButtonsVisible = value; }
        }

        /// <summary>The members to choose from.</summary>
        [NotNull]
        public IEnumerable<MemberInfo> Members
        {
            get { return _members; }
            set { _members = value ?? Enumerable.Empty<MemberInfo>(); Fill(); }
        }

        /// <summary>The kinds of members listed.</summary>
        public MemberTypes MemberTypeFilter
        {
            get { return _memberTypeFilter; }
            set { _memberTypeFilter = value; Fill(); }
        }

        /// <summary>The name of the default member, shown in bold and selected when no other member is.</summary>
        [CanBeNull]
        public string DefaultMemberName
        {
            get { return _defaultMemberName; }
            set { _defaultMemberName = value; Fill(); }
        }

        /// <summary>The name of the selected member.</summary>
        [CanBeNull]
        public string SelectedMemberName
        {
            get { return SelectedMember?.Name; }
            set { _selectedMemberName = value; Fill(); }
        }

        /// <summary>The selected member, or <c>null</c>.</summary>
        [CanBeNull]
        public MemberInfo SelectedMember
        {
            get { return (MemberInfo)_list.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Selected)?.Tag; }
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
                    InvokeCommand(false);
                    return true;
            }
            return base.ProcessDialogKey(keyData);
        } // ProcessDialogKey

        /// <summary>A bottom panel with OK and Cancel buttons, which call <paramref name="invokeCommand"/> with whether it is a cancel.</summary>
        [NotNull]
        internal static Control CreateCommandButtons([NotNull] Action<bool> invokeCommand)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancelButton = new Button { Text = "Cancel", AutoSize = true };
            cancelButton.Click += (sender, e) => invokeCommand(true);
            var okButton = new Button { Text = "OK", AutoSize = true };
            okButton.Click += (sender, e) => invokeCommand(false);
            panel.Controls.Add(cancelButton);
            panel.Controls.Add(okButton);
            return panel;
        } // CreateCommandButtons

        private void InvokeCommand(bool escape)
        {
            EscapePressed = escape;
            CommandInvoked?.Invoke(this, EventArgs.Empty);
        } // InvokeCommand

        private void Fill()
        {
            if (_initializing)
                return;
            string nameToSelect = _selectedMemberName ?? _defaultMemberName;
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (MemberInfo memberInfo in _members.Where(m => (m.MemberType & _memberTypeFilter) != 0).OrderBy(m => m.Name))
            {
                Type type = memberInfo.GetReturnedType();
                var item = new ListViewItem(new[] { memberInfo.Name, memberInfo.MemberType.ToString(), (type == null) ? "" : type.Name })
                {
                    Tag = memberInfo,
                };
                if (memberInfo.Name == _defaultMemberName)
                    item.Font = new Font(_list.Font, FontStyle.Bold);
                _list.Items.Add(item);
                if ((memberInfo.Name == nameToSelect) && (SelectedMember == null))
                {
                    item.Selected = item.Focused = true;
                    item.EnsureVisible();
                }
            }
            _list.EndUpdate();
        } // Fill

        [NotNull] private readonly ListView _list;
        [NotNull] private readonly Control _buttons;
        private bool _commandButtonsVisible = true;
        [NotNull] private IEnumerable<MemberInfo> _members = Enumerable.Empty<MemberInfo>();
        private MemberTypes _memberTypeFilter = MemberTypes.All;
        [CanBeNull] private string _defaultMemberName;
        [CanBeNull] private string _selectedMemberName;
        private bool _initializing;
    } // MemberInput
} // BriviNex.BaseLib.Forms
