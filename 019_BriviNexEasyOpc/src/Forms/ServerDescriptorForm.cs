/*
 * Windows Forms dialog that shows two strings, a machine name and a server class, in text boxes
 * and can switch into a read-only mode. The constructor builds the controls from resources and
 * then records the resulting title. Setting ReadOnly to a different value calls OnReadOnlyChange,
 * which locks or unlocks both boxes and rebuilds the title from that recorded text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.Forms
{
// ReSharper disable StyleCop.SA1650
// ReSharper disable ComponentNotPublic
// ReSharper disable StyleCop.SA1201

    /// <summary>
    /// User interface for an OPC Data Access server descriptor.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.Runtime.InteropServices.ComVisible(false)]
[Designable]
public class ServerDescriptorForm: Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ServerDescriptorForm()
        {
            // This must run first: applying the "$this" resources sets Text, and only afterwards
            // does Text hold the title worth recording.
            InitializeComponent();
            // The title is kept once so that every read-only title is formatted from this text and
            // never from an already formatted one.
            _initialTitle = Text ?? "";
        }

        /// <summary>
        /// Name of the machine. Determines the computer on which the object is located.
        /// </summary>
        [Description("Name of the machine. Determines the computer on which the object is located.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string MachineName
        {
            // Callers get an empty string rather than null, which matches the NotNull annotation.
            get { return machineNameTextBox.Text ?? ""; }
            set
            {
                // A null value is rejected with ArgumentNullException before it reaches the text
                // box.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                machineNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Determines whether the controls on this form are read-only.
        /// </summary>
        [Description("Determines whether the controls on this form are read-only.")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }

            set
            {
                // The old value is kept so that assigning the same value does no work; for example
                // false to true calls OnReadOnlyChange(false), while true to true does nothing.
                bool oldValue = _readOnly;
                _readOnly = value;

                if (_readOnly != oldValue)
                {
                    OnReadOnlyChange(oldValue);
                }
            }
        }

        /// <summary>
        /// Contains ProgID or {CLSID} of the OPC server.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_ProgID")]
        [Description("Contains ProgID or {CLSID} of the OPC server.")]
        [NotNull]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string ServerClass
        {
            get { return serverClassTextBox.Text ?? ""; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                serverClassTextBox.Text = value;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnReadOnlyChange(bool oldValue)
        {
            // Because the format is always applied to _initialTitle, toggling true, false, true
            // yields the same title each time instead of wrapping it twice.
            string newText = ReadOnly
                ? String.Format(CultureInfo.CurrentCulture, Resource1.ServerDescriptorForm_ReadOnlyTitleFormat, _initialTitle)
                : _initialTitle;
            Text = newText;

            // Only the two text boxes follow the flag; the cancel button stays usable.
            machineNameTextBox.ReadOnly = ReadOnly;
            serverClassTextBox.ReadOnly = ReadOnly;
        }

        /// <summary>
        /// Performs user-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, and the base form is
            // disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts false to match DefaultValue(false), so a new form is editable.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _readOnly = false;
        [NotNull] private readonly string _initialTitle;
        [CanBeNull] private System.ComponentModel.IContainer components;
        [NotNull] private System.Windows.Forms.Label machineNameLabel;
        [NotNull] private System.Windows.Forms.TextBox machineNameTextBox;
        [NotNull] private System.Windows.Forms.Label serverClassLabel;
        [NotNull] private System.Windows.Forms.TextBox serverClassTextBox;
        [NotNull] private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// Layout and text come from the resource file under each control's name; the cancel button
        /// is both the form's CancelButton and returns DialogResult.Cancel, so Escape closes the
        /// dialog as cancelled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerDescriptorForm));
            this.machineNameLabel = new System.Windows.Forms.Label();
            this.machineNameTextBox = new System.Windows.Forms.TextBox();
            this.serverClassLabel = new System.Windows.Forms.Label();
            this.serverClassTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // machineNameLabel
            // 
            resources.ApplyResources(this.machineNameLabel, "machineNameLabel");
            this.machineNameLabel.Name = "machineNameLabel";
            // 
            // machineNameTextBox
            // 
            resources.ApplyResources(this.machineNameTextBox, "machineNameTextBox");
            this.machineNameTextBox.Name = "machineNameTextBox";
            // 
            // serverClassLabel
            // 
            resources.ApplyResources(this.serverClassLabel, "serverClassLabel");
            this.serverClassLabel.Name = "serverClassLabel";
            // 
            // serverClassTextBox
            // 
            resources.ApplyResources(this.serverClassTextBox, "serverClassTextBox");
            this.serverClassTextBox.Name = "serverClassTextBox";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ServerDescriptorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.serverClassTextBox);
            this.Controls.Add(this.serverClassLabel);
            this.Controls.Add(this.machineNameTextBox);
            this.Controls.Add(this.machineNameLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerDescriptorForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
