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
    /// A form in which the user browses the nodes of a browseable and selects one (or several) of them.
    /// </summary>
    public class BrowseNodesForm : Form
    {
        public BrowseNodesForm()
        {
            _control = new BrowseNodesControl { Dock = DockStyle.Fill };
            _description = new RichTextBox { Dock = DockStyle.Top, ReadOnly = true, BorderStyle = BorderStyle.None,
                BackColor = SystemColors.Control, Height = 29, Visible = false, TabStop = false };
            _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Top, Width = 75 };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Top, Width = 75 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.Add(_okButton);
            buttons.Controls.Add(cancelButton);
            buttons.Resize += (sender, e) =>
            {
                cancelButton.Location = new Point(buttons.ClientSize.Width - cancelButton.Width - 8, 5);
                _okButton.Location = new Point(cancelButton.Left - _okButton.Width - 6, 5);
            };
            Controls.Add(_control);
            Controls.Add(_description);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancelButton;
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(600, 450);
            _control.SelectionChanged += (sender, e) => UpdateOkButton();
            _control.CurrentPathChanged += (sender, e) => UpdateOkButton();
            _control.NodeActivated += (sender, e) =>
            {
                if (_control.HasSelection)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
        } // BrowseNodesForm

        [CanBeNull] public IBrowseable Browseable { get { return _control.Browseable; } set { _control.Browseable = value; } }

        [NotNull] public INodePresentation NodePresentation { get { return _control.NodePresentation; } set { _control.NodePresentation = value; } }

        [NotNull] public IBrowsePresentation BrowsePresentation { get { return _control.BrowsePresentation; } set { _control.BrowsePresentation = value; } }

        [NotNull] public BrowseNodesControlOptions Options { get { return _control.Options; } set { _control.Options = value; } }

        [CanBeNull] public Func<object, bool> SelectableFilter { get { return _control.SelectableFilter; } set { _control.SelectableFilter = value; } }

        public bool MultiSelect { get { return _control.MultiSelect; } set { _control.MultiSelect = value; } }

        public int MinimumLevel { get { return _control.MinimumLevel; } set { _control.MinimumLevel = value; } }

        public BrowseNodesFormMode Mode { get { return _control.Mode; } set { _control.Mode = value; } }

        /// <summary>Path (root first) of the current node; set before showing, read after.</summary>
        [NotNull]
        public IEnumerable<object> CurrentPath
        {
            get { return _control.CurrentPath; }
            set { _currentPath = (value ?? Enumerable.Empty<object>()).ToList(); }
        }

        /// <summary>Paths of the selected nodes; set before showing (multi-select), read after.</summary>
        [NotNull]
        public IEnumerable<IEnumerable<object>> SelectedNodePaths
        {
            get { return _control.SelectedNodePaths; }
            set { _selectedNodePaths = (value ?? Enumerable.Empty<IEnumerable<object>>()).Select(path => path.ToList()).ToList(); }
        }

        /// <summary>Shows the form modally over the window of the given handle.</summary>
        public DialogResult ShowDialog(IntPtr hwndOwner)
        {
            return ShowDialog(FormsUtilities.WindowFromHandle(hwndOwner));
        } // ShowDialog

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = FirstText(BrowseNodesTextId.DialogTitle, BrowseNodesTextId.Title, BrowseNodesTextId.WindowTitle, BrowseNodesTextId.FormTitle) ?? "Browse";
            string description = FirstText(BrowseNodesTextId.Description, BrowseNodesTextId.InfoSideText, BrowseNodesTextId.ContextInfoText);
            _description.Visible = Options.ShowFormInformationBox || !string.IsNullOrEmpty(PlainText(description));
            _description.Height = Math.Max(Options.FormInformationBoxHeight, 29);
            BrowseNodesControl.SetRichText(_description, description);
            var icon = BrowsePresentation.GetIcon(BrowseNodesFormIcon.FormIcon);
            if (icon != null && icon.Image is Bitmap)
                Icon = Icon.FromHandle(((Bitmap)icon.Image).GetHicon());
            _control.CurrentPath = _currentPath;
            _control.Reload();
            _control.SelectedNodePaths = _selectedNodePaths;
            UpdateOkButton();
        } // OnLoad

        [CanBeNull]
        private string FirstText(params BrowseNodesTextId[] ids)
        {
            return ids.Select(id => BrowsePresentation.GetText(id)).FirstOrDefault(text => !string.IsNullOrEmpty(PlainText(text)));
        } // FirstText

        [CanBeNull]
        private static string PlainText([CanBeNull] string text)
        {
            if (text == null || !text.StartsWith(@"{\rtf", StringComparison.Ordinal))
                return text;
            int body = text.IndexOf("\\uc1 ", StringComparison.Ordinal);
            return (body < 0 || text.Length - body <= 6) ? "" : text.Substring(body);
        } // PlainText

        private void UpdateOkButton()
        {
            _okButton.Enabled = _control.HasSelection;
        } // UpdateOkButton

        [NotNull] private readonly BrowseNodesControl _control;
        [NotNull] private readonly RichTextBox _description;
        [NotNull] private readonly Button _okButton;
        [NotNull] private List<object> _currentPath = new List<object>();
        [NotNull] private List<List<object>> _selectedNodePaths = new List<List<object>>();
    } // BrowseNodesForm
} // BriviNex.BaseLib.Forms.Browsing
