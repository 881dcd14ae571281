using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms.Runtime;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Forms;

namespace BriviNex.EasyOpc.DataAccess.Forms
{
    /// <summary>
    /// A form that lets the user enter an OPC server's registration.
    /// </summary>
    [ComVisible(false)]
    public class DAClassRegistrationForm : ComClassRegistrationForm
    {
        [CanBeNull]
        private System.ComponentModel.IContainer components;
        [NotNull]
        private System.Windows.Forms.Label vendorLabel;
        [NotNull]
        private System.Windows.Forms.TextBox vendorTextBox;

        [NotNull]
        private readonly string _initialTitle;

        /// <summary>
        /// A form that lets the user enter an OPC server's registration.
        /// </summary>
        public DAClassRegistrationForm()
        {
            this.InitializeComponent();
            // Captured after InitializeComponent so it holds the resource-applied title.
            // OnReadOnlyChange always formats from this unchanged value, so toggling ReadOnly
            // repeatedly never stacks the read-only marking. The null fallback keeps the field
            // non-null.
            this._initialTitle = this.Text ?? "";
        }

        /// <summary>
        /// Gets or sets a vendor name.
        /// </summary>
        [Description("Gets or sets a vendor name.")]
        [DefaultValue("")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public string Vendor
        {
            get
            {
                // The fallback keeps the NotNull promise even if the text box returns null.
                return this.vendorTextBox.Text ?? "";
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value != null");
                this.vendorTextBox.Text = value;
            }
        }

        /// <summary>
        /// Called when the value of the <see cref="P:BaseLib.Forms.DialogBoxBase.ReadOnly"/> property changes.
        /// </summary>
        /// <param name="oldValue">
        /// The previous value of the property.
        /// </param>
        protected override void OnReadOnlyChange(bool oldValue)
        {
            // The base handler runs first, then this form's own title and control updates.
            base.OnReadOnlyChange(oldValue);

            // Title
            this.Text = this.ReadOnly ?
                string.Format(CultureInfo.CurrentCulture, Resource1.DAClassRegistrationForm_ReadOnlyTitleFormat, _initialTitle) :
                _initialTitle;

            // Controls
            this.vendorTextBox.ReadOnly = this.ReadOnly;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null because InitializeComponent never assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAClassRegistrationForm));
            this.vendorLabel = new System.Windows.Forms.Label();
            this.vendorTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // vendorLabel
            // 
            resources.ApplyResources(this.vendorLabel, "vendorLabel");
            this.vendorLabel.Name = "vendorLabel";
            // 
            // vendorTextBox
            // 
            resources.ApplyResources(this.vendorTextBox, "vendorTextBox");
            this.vendorTextBox.Name = "vendorTextBox";
            // 
            // DAClassRegistrationForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.vendorTextBox);
            this.Controls.Add(this.vendorLabel);
            this.Name = "DAClassRegistrationForm";
            this.Controls.SetChildIndex(this.vendorLabel, 0);
            this.Controls.SetChildIndex(this.vendorTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
