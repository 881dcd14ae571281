using System;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.IdentityModel.User;

namespace BriviNex.BaseLib.Forms.IdentityModel
{
    /// <summary>
    /// A dialog in which the user edits a user identity (<see cref="UserIdentity"/>).
    /// </summary>
    public class UserIdentityDialog : Form
    {
        public UserIdentityDialog()
        {
            _grid = new PropertyGrid { Dock = DockStyle.Fill };
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 80 };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 80 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(3) };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Text = "User Identity";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 380);
            UserIdentity = new UserIdentity();
        } // UserIdentityDialog

        /// <summary>The user identity edited.</summary>
        [NotNull]
        public UserIdentity UserIdentity
        {
            get { return _userIdentity; }
            set
            {
                _userIdentity = value ?? new UserIdentity();
                _grid.SelectedObject = _userIdentity;
            }
        }

        [NotNull] private readonly PropertyGrid _grid;
        [NotNull] private UserIdentity _userIdentity;
    } // UserIdentityDialog
} // BriviNex.BaseLib.Forms.IdentityModel
