/*
 * Hosts a single UABrowseControl anchored to all four sides, so it grows and shrinks with the
 * form.
 */
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Forms.Browsing;
using System.Windows.Forms;

namespace BriviNex.EasyOpcUAFormsTestApp
{
    public class BrowseControlsForm : Form
    {
        public BrowseControlsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// BeginInit/EndInit bracket the control's property changes, and SuspendLayout/ResumeLayout
        /// hold off layout until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.uaBrowseControl1 = new UABrowseControl();
            ((System.ComponentModel.ISupportInitialize)(this.uaBrowseControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // uaBrowseControl1
            // 
            this.uaBrowseControl1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.uaBrowseControl1.Location = new System.Drawing.Point(12, 12);
            this.uaBrowseControl1.Name = "uaBrowseControl1";
            this.uaBrowseControl1.Size = new System.Drawing.Size(594, 395);
            this.uaBrowseControl1.TabIndex = 0;
            // 
            // BrowseControlsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 506);
            this.Controls.Add(this.uaBrowseControl1);
            this.Name = "BrowseControlsForm";
            this.Text = "BrowseControlsForm";
            ((System.ComponentModel.ISupportInitialize)(this.uaBrowseControl1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        [NotNull]
        private UABrowseControl uaBrowseControl1;
    }
}
