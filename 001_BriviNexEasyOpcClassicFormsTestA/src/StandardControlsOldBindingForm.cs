namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Forms;

    using JetBrains.Annotations;
    using BriviNex.BaseLib.LiveBinding;
    using BriviNex.EasyOpc.DataAccess.LiveBinding;

    #endregion

    /// <summary>
    /// Standard Windows Forms controls bound to OPC items with the old API (<see cref="DABinder"/> and
    /// <see cref="DAItemBinding"/>).
    /// </summary>
    public class StandardControlsOldBindingForm : Form
    {
        public StandardControlsOldBindingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [CanBeNull]
        private IContainer components;

        private DABinder daBinder1;
        /// <summary>
        /// Bindings go online on the form's Shown event and offline on FormClosing.
        /// </summary>
        private BindingExtender bindingExtender1;
        private Label label1;
        private DAItemBinding daItemBinding1;
        private ProgressBar progressBar1;
        private DAItemBinding daItemBinding2;
        private CheckBox checkBox1;
        /// <summary>
        /// Shows Register_BOOL and writes it when the box is checked or unchecked.
        /// </summary>
        private DAItemBinding daItemBinding3;
        private TextBox textBox1;
        private Button writeButton;
        /// <summary>
        /// Shows Register_BSTR and writes the text when writeButton is clicked.
        /// </summary>
        private DAItemBinding daItemBinding4;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingExtender1 = new BriviNex.BaseLib.LiveBinding.BindingExtender(this.components);
            this.daBinder1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DABinder(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.daItemBinding1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.daItemBinding2 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.daItemBinding3 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.writeButton = new System.Windows.Forms.Button();
            this.daItemBinding4 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingExtender1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daBinder1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingExtender1
            // 
            this.bindingExtender1.OfflineEventSource.SourceComponent = this;
            this.bindingExtender1.OfflineEventSource.SourceMember = "FormClosing";
            this.bindingExtender1.OfflineEventSource.SourcePath = "FormClosing";
            this.bindingExtender1.OnlineEventSource.SourceComponent = this;
            this.bindingExtender1.OnlineEventSource.SourceMember = "Shown";
            this.bindingExtender1.OnlineEventSource.SourcePath = "Shown";
            // 
            // daBinder1
            // 
            this.daBinder1.BindingExtender = this.bindingExtender1;
            this.daBinder1.ServerDescriptorTemplate = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            // 
            // label1
            // 
            this.bindingExtender1.SetBindingBag(this.label1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding1}));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // daItemBinding1
            // 
            this.daItemBinding1.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding1.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Random (10 s)"});
            this.daItemBinding1.ItemDescriptor.ItemId = "Simulation.Random (10 s)";
            this.daItemBinding1.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding1.ValueTarget.TargetComponent = this.label1;
            this.daItemBinding1.ValueTarget.TargetPath = "Text";
            // 
            // progressBar1
            // 
            this.bindingExtender1.SetBindingBag(this.progressBar1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding2}));
            this.progressBar1.Location = new System.Drawing.Point(12, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // daItemBinding2
            // 
            this.daItemBinding2.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding2.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding2.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding2.ItemDescriptor.RequestedDataType = new BriviNex.BaseLib.ComInterop.VarType(3);
            this.daItemBinding2.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding2.ValueTarget.TargetComponent = this.progressBar1;
            this.daItemBinding2.ValueTarget.TargetPath = "Value";
            // 
            // checkBox1
            // 
            this.bindingExtender1.SetBindingBag(this.checkBox1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding3}));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 75);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Register_BOOL";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // daItemBinding3
            // 
            this.daItemBinding3.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding3.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Register_BOOL"});
            this.daItemBinding3.ItemDescriptor.ItemId = "Simulation.Register_BOOL";
            this.daItemBinding3.MappingOperations = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingOperations.All;
            this.daItemBinding3.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding3.ValueTarget.TargetComponent = this.checkBox1;
            this.daItemBinding3.ValueTarget.TargetPath = "Checked";
            this.daItemBinding3.WriteEventSource.SourceComponent = this.checkBox1;
            this.daItemBinding3.WriteEventSource.SourceMember = "CheckedChanged";
            this.daItemBinding3.WriteEventSource.SourcePath = "CheckedChanged";
            // 
            // textBox1
            // 
            this.bindingExtender1.SetBindingBag(this.textBox1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding4}));
            this.textBox1.Location = new System.Drawing.Point(12, 104);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(179, 20);
            this.textBox1.TabIndex = 3;
            // 
            // writeButton
            // 
            this.writeButton.Location = new System.Drawing.Point(197, 102);
            this.writeButton.Name = "writeButton";
            this.writeButton.Size = new System.Drawing.Size(75, 23);
            this.writeButton.TabIndex = 4;
            this.writeButton.Text = "Write";
            this.writeButton.UseVisualStyleBackColor = true;
            // 
            // daItemBinding4
            // 
            this.daItemBinding4.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding4.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Register_BSTR"});
            this.daItemBinding4.ItemDescriptor.ItemId = "Simulation.Register_BSTR";
            this.daItemBinding4.MappingOperations = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingOperations.All;
            this.daItemBinding4.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding4.ValueTarget.TargetComponent = this.textBox1;
            this.daItemBinding4.ValueTarget.TargetPath = "Text";
            this.daItemBinding4.WriteEventSource.SourceComponent = this.writeButton;
            this.daItemBinding4.WriteEventSource.SourceMember = "Click";
            this.daItemBinding4.WriteEventSource.SourcePath = "Click";
            // 
            // StandardControlsOldBindingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 137);
            this.Controls.Add(this.writeButton);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Name = "StandardControlsOldBindingForm";
            this.Text = "StandardControlsOldBindingForm";
            ((System.ComponentModel.ISupportInitialize)(this.bindingExtender1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daBinder1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
