using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;

namespace BriviNex.BaseLib.Forms.Runtime
{
    /// <summary>
    /// A dialog that shows (and, unless read-only, edits) a COM class registration.
    /// </summary>
    [DesignerCategory("Component")]
    public class ComClassRegistrationDialog : CommonDialog
    {
        public ComClassRegistrationDialog()
        {
            ResetComClassRegistration();
        } // ComClassRegistrationDialog

        /// <summary>The registration shown; after OK, the edited one.</summary>
        [NotNull]
        public ComClassRegistration ComClassRegistration
        {
            get { return _comClassRegistration; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _comClassRegistration = value;
            }
        }

        /// <summary>Whether the registration is only shown, not edited.</summary>
        [DefaultValue(false)]
        public bool ReadOnly { get; set; }

        /// <summary>The form of the dialog, created on first use.</summary>
        [NotNull]
        protected ComClassRegistrationForm ComClassRegistrationForm => _form ?? (_form = CreateForm());

        public override void Reset()
        {
            ResetComClassRegistration();
            ReadOnly = false;
        } // Reset

        protected virtual ComClassRegistration CreateComClassRegistration() => new ComClassRegistration();

        protected virtual ComClassRegistrationForm CreateForm() => new ComClassRegistrationForm();

        protected void ResetComClassRegistration()
        {
            ComClassRegistration = CreateComClassRegistration();
        } // ResetComClassRegistration

        protected bool ShouldSerializeComClassRegistration() => false;

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            var form = ComClassRegistrationForm;
            form.ReadOnly = ReadOnly;
            // The copy keeps the registration's own type (a derived registration has a copy constructor too).
            form.ComClassRegistration = (ComClassRegistration)Activator.CreateInstance(ComClassRegistration.GetType(), ComClassRegistration);
            if (form.ShowDialog(FormsUtilities.WindowFromHandle(hwndOwner)) != DialogResult.OK)
                return false;
            if (!ReadOnly)
                ComClassRegistration = form.ComClassRegistration;
            return true;
        } // RunDialog

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _form?.Dispose();
            base.Dispose(disposing);
        } // Dispose

        [NotNull] private ComClassRegistration _comClassRegistration;
        [CanBeNull] private ComClassRegistrationForm _form;
    } // ComClassRegistrationDialog


    /// <summary>
    /// A form that shows the properties of a COM class registration.
    /// </summary>
    public class ComClassRegistrationForm : Form
    {
        public ComClassRegistrationForm()
        {
            _grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 80 };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 80 };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(3) };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Text = "COM Class Registration";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 360);
        } // ComClassRegistrationForm

        [CanBeNull]
        public ComClassRegistration ComClassRegistration
        {
            get { return _grid.SelectedObject as ComClassRegistration; }
            set { _grid.SelectedObject = value; }
        }

        /// <summary>Whether the registration is only shown, not edited.</summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                bool oldValue = _readOnly;
                _readOnly = value;
                if (oldValue != value)
                    OnReadOnlyChange(oldValue);
            }
        }

        protected virtual void OnReadOnlyChange(bool oldValue)
        {
            _grid.Enabled = !ReadOnly;
        } // OnReadOnlyChange

        [NotNull] private readonly PropertyGrid _grid;
        private bool _readOnly;
    } // ComClassRegistrationForm
} // BriviNex.BaseLib.Forms.Runtime
