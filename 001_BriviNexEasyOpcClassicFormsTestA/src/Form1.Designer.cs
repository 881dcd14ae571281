namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using BriviNex.EasyOpc.DataAccess;
    using BriviNex.EasyOpc.DataAccess.LiveBinding;

    #endregion

    partial class Form1
    {
        /// <summary>Required designer variable.</summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>Form initialization.</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            BriviNex.EasyOpc.ServerDescriptor serverDescriptor1 = new BriviNex.EasyOpc.ServerDescriptor("opcda:/Matrikon.OPC.Simulation.1");
            this.daBinder1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DABinder(this.components);
            this.bindingExtender1 = new BriviNex.BaseLib.LiveBinding.BindingExtender(this.components);
            this.textBox1 = new TextBox();
            this.daItemBinding1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            ((ISupportInitialize)(this.daBinder1)).BeginInit();
            ((ISupportInitialize)(this.bindingExtender1)).BeginInit();
            this.SuspendLayout();
            // 
            // daBinder1
            // 
            this.daBinder1.BindingExtender = this.bindingExtender1;
            this.daBinder1.ReadParametersTemplate.DataSource = BriviNex.EasyOpc.DataAccess.DADataSource.Cache;
            serverDescriptor1.ServerClass = "Matrikon.OPC.Simulation.1";
            serverDescriptor1.UrlString = "opcda:/Matrikon.OPC.Simulation.1";
            this.daBinder1.ServerDescriptorTemplate = serverDescriptor1;
            // 
            // bindingExtender1
            // 
            this.bindingExtender1.OfflineEventSource.SourceComponent = this;
            this.bindingExtender1.OfflineEventSource.SourceMember = "FormClosing";
            this.bindingExtender1.OnlineEventSource.SourceComponent = this;
            this.bindingExtender1.OnlineEventSource.SourceMember = "Shown";
            this.bindingExtender1.SetBindingBag(this.textBox1, new BriviNex.BaseLib.LiveBinding.BindingBag(this.daItemBinding1));
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(116, 143);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // daItemBinding1
            // 
            this.daItemBinding1.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding1.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath("Demo", "Ramp");
            this.daItemBinding1.ItemDescriptor.ItemId = "Demo.Ramp";
            this.daItemBinding1.ValueTarget.TargetComponent = this.textBox1;
            this.daItemBinding1.ValueTarget.TargetMember = "Text";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 262);
            this.Controls.Add(this.textBox1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((ISupportInitialize)(this.daBinder1)).EndInit();
            ((ISupportInitialize)(this.bindingExtender1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BriviNex.EasyOpc.DataAccess.LiveBinding.DABinder daBinder1;
        private BriviNex.BaseLib.LiveBinding.BindingExtender bindingExtender1;
        private TextBox textBox1;
        private DAItemBinding daItemBinding1;
    }
}
