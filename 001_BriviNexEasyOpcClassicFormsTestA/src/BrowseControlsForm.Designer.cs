namespace BriviNex.EasyOpcClassicFormsTestApp
{
    partial class BrowseControlsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.opcBrowseControl1 = new BriviNex.EasyOpc.Forms.Browsing.OpcBrowseControl();
            this.opcBrowseControl2 = new BriviNex.EasyOpc.Forms.Browsing.OpcBrowseControl();
            this.opcBrowseControl3 = new BriviNex.EasyOpc.Forms.Browsing.OpcBrowseControl();
            ((System.ComponentModel.ISupportInitialize)(this.opcBrowseControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opcBrowseControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opcBrowseControl3)).BeginInit();
            this.SuspendLayout();
            // 
            // opcBrowseControl1
            // 
            this.opcBrowseControl1.Location = new System.Drawing.Point(12, 12);
            this.opcBrowseControl1.Name = "opcBrowseControl1";
            this.opcBrowseControl1.Size = new System.Drawing.Size(594, 224);
            this.opcBrowseControl1.TabIndex = 0;
            // 
            // opcBrowseControl2
            // 
            this.opcBrowseControl2.Kind = BriviNex.BaseLib.Forms.Browsing.BrowseControlKinds.Item;
            this.opcBrowseControl2.Location = new System.Drawing.Point(12, 242);
            this.opcBrowseControl2.Name = "opcBrowseControl2";
            this.opcBrowseControl2.Size = new System.Drawing.Size(450, 224);
            this.opcBrowseControl2.TabIndex = 1;
            // 
            // opcBrowseControl3
            // 
            this.opcBrowseControl3.Kind = BriviNex.BaseLib.Forms.Browsing.BrowseControlKinds.Analog;
            this.opcBrowseControl3.Location = new System.Drawing.Point(12, 472);
            this.opcBrowseControl3.Name = "opcBrowseControl3";
            this.opcBrowseControl3.Size = new System.Drawing.Size(450, 224);
            this.opcBrowseControl3.TabIndex = 2;
            // 
            // BrowseControlsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 730);
            this.Controls.Add(this.opcBrowseControl3);
            this.Controls.Add(this.opcBrowseControl2);
            this.Controls.Add(this.opcBrowseControl1);
            this.Name = "BrowseControlsForm";
            this.Text = "BrowseControlsForm";
            ((System.ComponentModel.ISupportInitialize)(this.opcBrowseControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opcBrowseControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opcBrowseControl3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        [JetBrains.Annotations.NotNull] private BriviNex.EasyOpc.Forms.Browsing.OpcBrowseControl opcBrowseControl1;
        private BriviNex.EasyOpc.Forms.Browsing.OpcBrowseControl opcBrowseControl2;
        private BriviNex.EasyOpc.Forms.Browsing.OpcBrowseControl opcBrowseControl3;
    }
}
