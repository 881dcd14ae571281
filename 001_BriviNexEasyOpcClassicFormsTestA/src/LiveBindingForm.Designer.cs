namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using BriviNex.BaseLib.Browsing;
    using BriviNex.BaseLib.LiveBinding;
    using BriviNex.EasyOpc.DataAccess;
    using BriviNex.EasyOpc.DataAccess.Connectivity;

    #endregion

    partial class LiveBindingForm
    {
        /// <summary>Required designer variable.</summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>Form initialization.</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            BriviNex.EasyOpc.DataAccess.Connectivity.DAItemPoint daItemPoint1 = new BriviNex.EasyOpc.DataAccess.Connectivity.DAItemPoint();
            BriviNex.EasyOpc.DataAccess.Connectivity.DAItemPointSubscribeParameters daItemPointSubscribeParameters1 = new BriviNex.EasyOpc.DataAccess.Connectivity.DAItemPointSubscribeParameters();
            this.daConnectivity1 = new BriviNex.EasyOpc.DataAccess.Connectivity.DAConnectivity(this.components);
            this.pointBinder1 = new BriviNex.BaseLib.LiveBinding.PointBinder(this.components);
            this.bindingExtender1 = new BriviNex.BaseLib.LiveBinding.BindingExtender(this.components);
            this.textBox1 = new TextBox();
            this.pointBinding2 = new BriviNex.BaseLib.LiveBinding.PointBinding(this.components);
            ((ISupportInitialize)(this.bindingExtender1)).BeginInit();
            this.SuspendLayout();
            // 
            // pointBinder1
            // 
            this.pointBinder1.BindingExtender = this.bindingExtender1;
            this.pointBinder1.Connectivity = this.daConnectivity1;
            // 
            // bindingExtender1
            // 
            this.bindingExtender1.OfflineEventSource.SourceComponent = this;
            this.bindingExtender1.OfflineEventSource.SourceMember = "FormClosing";
            this.bindingExtender1.OfflineEventSource.SourcePath = "FormClosing";
            this.bindingExtender1.OnlineEventSource.SourceComponent = this;
            this.bindingExtender1.OnlineEventSource.SourceMember = "Shown";
            this.bindingExtender1.OnlineEventSource.SourcePath = "Shown";
            this.bindingExtender1.SetBindingBag(this.textBox1, new BriviNex.BaseLib.LiveBinding.BindingBag(this.pointBinding2));
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(39, 68);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // pointBinding2
            // 
            this.pointBinding2.ArgumentsPath = "Value";
            daItemPoint1.ItemDescriptor = new BriviNex.EasyOpc.DataAccess.DAItemDescriptor("Demo.Ramp", new BrowsePath("Demo", "Ramp"));
            daItemPoint1.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2/%7Bc8a12f17-1e03-401e-b53d-6c654dd576da%7D");
            this.pointBinding2.Point = daItemPoint1;
            daItemPointSubscribeParameters1.RequestedUpdateRate = 1000;
            this.pointBinding2.SubscribeParameters = daItemPointSubscribeParameters1;
            this.pointBinding2.ValueTarget.TargetComponent = this.textBox1;
            this.pointBinding2.ValueTarget.TargetPath = "Text";
            // 
            // LiveBindingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 262);
            this.Controls.Add(this.textBox1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((ISupportInitialize)(this.bindingExtender1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BriviNex.EasyOpc.DataAccess.Connectivity.DAConnectivity daConnectivity1;
        private BriviNex.BaseLib.LiveBinding.PointBinder pointBinder1;
        private BriviNex.BaseLib.LiveBinding.BindingExtender bindingExtender1;
        private TextBox textBox1;
        private PointBinding pointBinding2;
    }
}
