/*
 * Builds a Windows Forms window whose text boxes, buttons, list box and list view are tied to OPC
 * Data Access items through binding bags attached by bindingExtender1. Those bindings go online
 * when the form is Shown and offline on FormClosing. textBox1's value and error bindings share
 * daBindingGroup1, which does not auto-subscribe and writes on a Click event. textBox3 reads from
 * the device when readButton is clicked, and the other bound controls follow item values at a
 * requested update rate of 1000.
 */
namespace BriviNex.EasyOpcClassicFormsTestApp
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using JetBrains.Annotations;
    using BriviNex.BaseLib.ComInterop;
    using BriviNex.BaseLib.LiveBinding;
    using BriviNex.EasyOpc.DataAccess.LiveBinding;

    #endregion

    public class OldLiveBindingForm : Form
    {
        public OldLiveBindingForm()
        {
            // Must run in the constructor so the bindings and their Shown and FormClosing hooks
            // exist before the form first appears.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components created with this.components as their container, such as the bindings,
            // converters, tooltip and error provider, are released together here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [CanBeNull]
        private IContainer components;

        private TextBox textBox1;
        private DABinder daBinder1;
        private BindingExtender bindingExtender1;
        private DAItemBinding daItemBinding2;
        private DAItemBinding daItemBinding3;
        private ToolTip toolTip1;
        private DABindingGroup daBindingGroup1;
        private ErrorProvider errorProvider1;
        private DAItemBinding daItemBinding1;
        private DAItemBinding daItemBinding4;
        private BriviNex.BaseLib.Components.StatusToColorConverter statusToColorConverter1;
        private TextBox textBox2;
        private Button readButton;
        private TextBox textBox3;
        private DAItemBinding daItemBinding6;
        private BriviNex.BaseLib.Components.LinearConverter linearConverter1;
        private DAItemBinding daItemBinding7;
        private DAItemBinding daItemBinding5;
        private Button movingButton;
        private DAItemBinding daItemBinding8;
        private DAItemBinding daItemBinding9;
        private DAItemBinding daItemBinding10;
        private DAItemBinding daItemBinding11;
        private DAItemBinding daItemBinding13;
        private DAItemBinding daItemBinding12;
        private ListBox listBox1;
        private DAItemBinding daItemBinding14;
        private DAItemBinding daItemBinding15;
        private DAItemBinding daItemBinding16;
        private DAItemBinding daItemBinding17;
        private DAItemBinding daItemBinding19;
        private DAItemBinding daItemBinding20;
        private DAItemBinding daItemBinding18;
        private DAItemBinding daItemBinding22;
        private DAItemBinding daItemBinding21;
        private ListView listView1;
        private DAItemBinding daItemBinding24;
        private DAItemBinding daItemBinding23;

        /// <summary>
        /// BeginInit and EndInit bracket the setup of bindingExtender1, errorProvider1 and
        /// daBinder1, so each applies its settings only once all of them are assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bindingExtender1 = new BriviNex.BaseLib.LiveBinding.BindingExtender(this.components);
            this.daItemBinding1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daBindingGroup1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DABindingGroup();
            this.daItemBinding4 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.movingButton = new System.Windows.Forms.Button();
            this.daItemBinding13 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.daItemBinding6 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.readButton = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.daItemBinding7 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.linearConverter1 = new BriviNex.BaseLib.Components.LinearConverter(this.components);
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.daItemBinding22 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.daItemBinding24 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusToColorConverter1 = new BriviNex.BaseLib.Components.StatusToColorConverter(this.components);
            this.daBinder1 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DABinder(this.components);
            this.daItemBinding2 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding3 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding5 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding8 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding9 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding10 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding11 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding12 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding14 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding15 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding16 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding17 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding19 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding20 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding18 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding21 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            this.daItemBinding23 = new BriviNex.EasyOpc.DataAccess.LiveBinding.DAItemBinding(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingExtender1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daBinder1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.bindingExtender1.SetBindingBag(this.textBox1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding1,
            this.daItemBinding4}));
            this.textBox1.Location = new System.Drawing.Point(151, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "0.343422889709473";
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
            // daItemBinding1
            // 
            this.daItemBinding1.BindingGroup = this.daBindingGroup1;
            this.daItemBinding1.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding1.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Register_UI1"});
            this.daItemBinding1.ItemDescriptor.ItemId = "Simulation.Register_UI1";
            this.daItemBinding1.MappingOperations = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingOperations.Write;
            this.daItemBinding1.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding1.ValueTarget.TargetComponent = this.textBox1;
            this.daItemBinding1.ValueTarget.TargetPath = "Text";
            // 
            // daBindingGroup1
            // 
            this.daBindingGroup1.AutoSubscribe = false;
            this.daBindingGroup1.WriteEventSource.SourceMember = "Click";
            this.daBindingGroup1.WriteEventSource.SourcePath = "Click";
            // 
            // daItemBinding4
            // 
            this.daItemBinding4.BindingGroup = this.daBindingGroup1;
            this.daItemBinding4.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding4.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Register_UI1"});
            this.daItemBinding4.ItemDescriptor.ItemId = "Simulation.Register_UI1";
            this.daItemBinding4.MappingKind = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingKind.Error;
            this.daItemBinding4.MappingOperations = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingOperations.Write;
            this.daItemBinding4.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding4.ValueTarget.ExtenderProvider = this.errorProvider1;
            this.daItemBinding4.ValueTarget.TargetComponent = this.textBox1;
            this.daItemBinding4.ValueTarget.TargetPath = "Error";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // movingButton
            // 
            this.bindingExtender1.SetBindingBag(this.movingButton, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding13}));
            this.movingButton.Location = new System.Drawing.Point(18, 106);
            this.movingButton.Name = "movingButton";
            this.movingButton.Size = new System.Drawing.Size(20, 20);
            this.movingButton.TabIndex = 5;
            this.movingButton.Text = "!";
            this.movingButton.UseVisualStyleBackColor = true;
            // 
            // daItemBinding13
            // 
            this.daItemBinding13.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding13.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding13.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding13.ItemDescriptor.NodePath = "";
            this.daItemBinding13.ItemDescriptor.RequestedDataType = new BriviNex.BaseLib.ComInterop.VarType(3);
            this.daItemBinding13.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding13.ValueTarget.TargetComponent = this.movingButton;
            this.daItemBinding13.ValueTarget.TargetPath = "Left";
            // 
            // textBox3
            // 
            this.bindingExtender1.SetBindingBag(this.textBox3, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding6}));
            this.textBox3.Location = new System.Drawing.Point(12, 51);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 3;
            // 
            // daItemBinding6
            // 
            this.daItemBinding6.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding6.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Incrementing (1 s)"});
            this.daItemBinding6.ItemDescriptor.ItemId = "Simulation.Incrementing (1 s)";
            this.daItemBinding6.MappingOperations = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingOperations.Read;
            this.daItemBinding6.ReadEventSource.SourceComponent = this.readButton;
            this.daItemBinding6.ReadEventSource.SourceMember = "Click";
            this.daItemBinding6.ReadEventSource.SourcePath = "Click";
            this.daItemBinding6.ReadParameters.DataSource = BriviNex.EasyOpc.DataAccess.DADataSource.Device;
            this.daItemBinding6.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding6.ValueTarget.TargetComponent = this.textBox3;
            this.daItemBinding6.ValueTarget.TargetPath = "Text";
            // 
            // readButton
            // 
            this.readButton.Location = new System.Drawing.Point(131, 48);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(75, 23);
            this.readButton.TabIndex = 4;
            this.readButton.Text = "Read";
            this.readButton.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.bindingExtender1.SetBindingBag(this.textBox2, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding7}));
            this.textBox2.Location = new System.Drawing.Point(13, 13);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 2;
            // 
            // daItemBinding7
            // 
            this.daItemBinding7.Converter = this.linearConverter1;
            this.daItemBinding7.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding7.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Incrementing (1 s)"});
            this.daItemBinding7.ItemDescriptor.ItemId = "Simulation.Incrementing (1 s)";
            this.daItemBinding7.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding7.ValueTarget.TargetComponent = this.textBox2;
            this.daItemBinding7.ValueTarget.TargetPath = "Text";
            // 
            // linearConverter1
            // 
            this.linearConverter1.Y2 = 1000D;
            // 
            // listBox1
            // 
            this.bindingExtender1.SetBindingBag(this.listBox1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding22}));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(298, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(160, 95);
            this.listBox1.TabIndex = 6;
            // 
            // daItemBinding22
            // 
            this.daItemBinding22.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding22.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding22.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding22.ItemDescriptor.NodePath = "";
            this.daItemBinding22.MappingKind = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingKind.Read;
            this.daItemBinding22.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding22.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding22.ValueTarget.TargetPath = "Items.Add";
            // 
            // listView1
            // 
            this.bindingExtender1.SetBindingBag(this.listView1, new BriviNex.BaseLib.LiveBinding.BindingBag(new BriviNex.BaseLib.LiveBinding.IAbstractBinding[] {
            this.daItemBinding24}));
            this.listView1.Location = new System.Drawing.Point(464, 10);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(162, 97);
            this.listView1.TabIndex = 7;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // daItemBinding24
            // 
            this.daItemBinding24.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding24.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Random (10 s)"});
            this.daItemBinding24.ItemDescriptor.ItemId = "Simulation.Random (10 s)";
            this.daItemBinding24.ItemDescriptor.NodePath = "";
            this.daItemBinding24.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding24.ValueTarget.TargetComponent = this.listView1;
            this.daItemBinding24.ValueTarget.TargetPath = "Items.Add(System.String)";
            // 
            // daBinder1
            // 
            this.daBinder1.BindingExtender = this.bindingExtender1;
            this.daBinder1.BindingGroups.Add(this.daBindingGroup1);
            this.daBinder1.ServerDescriptorTemplate = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            // 
            // daItemBinding2
            // 
            this.daItemBinding2.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding2.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Register_BOOL"});
            this.daItemBinding2.ItemDescriptor.ItemId = "Simulation.Register_BOOL";
            this.daItemBinding2.MappingOperations = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingOperations.All;
            this.daItemBinding2.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding2.ValueTarget.TargetPath = "Checked";
            this.daItemBinding2.WriteEventSource.SourceMember = "CheckedChanged";
            this.daItemBinding2.WriteEventSource.SourcePath = "CheckedChanged";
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
            this.daItemBinding3.ValueTarget.TargetPath = "Checked";
            this.daItemBinding3.WriteEventSource.SourceMember = "CheckedChanged";
            this.daItemBinding3.WriteEventSource.SourcePath = "CheckedChanged";
            // 
            // daItemBinding5
            // 
            this.daItemBinding5.Converter = this.linearConverter1;
            this.daItemBinding5.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding5.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Incrementing (1 s)"});
            this.daItemBinding5.ItemDescriptor.ItemId = "Simulation.Incrementing (1 s)";
            this.daItemBinding5.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding5.ValueTarget.TargetComponent = this.textBox2;
            this.daItemBinding5.ValueTarget.TargetPath = "Text";
            // 
            // daItemBinding8
            // 
            this.daItemBinding8.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding8.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding8.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding8.ItemDescriptor.NodePath = "";
            this.daItemBinding8.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding8.ValueTarget.TargetComponent = this.movingButton;
            this.daItemBinding8.ValueTarget.TargetPath = "Text";
            // 
            // daItemBinding9
            // 
            this.daItemBinding9.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding9.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding9.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding9.ItemDescriptor.NodePath = "";
            this.daItemBinding9.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding9.ValueTarget.TargetComponent = this.movingButton;
            this.daItemBinding9.ValueTarget.TargetPath = "Text";
            // 
            // daItemBinding10
            // 
            this.daItemBinding10.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding10.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding10.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding10.ItemDescriptor.NodePath = "";
            this.daItemBinding10.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding10.ValueTarget.TargetComponent = this.movingButton;
            this.daItemBinding10.ValueTarget.TargetPath = "Location.X";
            // 
            // daItemBinding11
            // 
            this.daItemBinding11.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding11.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding11.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding11.ItemDescriptor.NodePath = "";
            this.daItemBinding11.ItemDescriptor.RequestedDataType = new BriviNex.BaseLib.ComInterop.VarType(3);
            this.daItemBinding11.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding11.ValueTarget.TargetComponent = this.movingButton;
            this.daItemBinding11.ValueTarget.TargetPath = "Location.X";
            // 
            // daItemBinding12
            // 
            this.daItemBinding12.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding12.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding12.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding12.ItemDescriptor.NodePath = "";
            this.daItemBinding12.ItemDescriptor.RequestedDataType = new BriviNex.BaseLib.ComInterop.VarType(3);
            this.daItemBinding12.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding12.ValueTarget.TargetComponent = this.movingButton;
            this.daItemBinding12.ValueTarget.TargetPath = "Left";
            // 
            // daItemBinding14
            // 
            this.daItemBinding14.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding14.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding14.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding14.ItemDescriptor.NodePath = "";
            this.daItemBinding14.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding14.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding14.ValueTarget.TargetPath = "ObjectCollection.Add";
            // 
            // daItemBinding15
            // 
            this.daItemBinding15.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding15.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding15.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding15.ItemDescriptor.NodePath = "";
            this.daItemBinding15.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding15.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding15.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding16
            // 
            this.daItemBinding16.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding16.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding16.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding16.ItemDescriptor.NodePath = "";
            this.daItemBinding16.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding16.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding16.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding17
            // 
            this.daItemBinding17.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding17.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding17.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding17.ItemDescriptor.NodePath = "";
            this.daItemBinding17.MappingKind = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingKind.Read;
            this.daItemBinding17.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding17.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding17.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding19
            // 
            this.daItemBinding19.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding19.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Random (10 s)"});
            this.daItemBinding19.ItemDescriptor.ItemId = "Simulation.Random (10 s)";
            this.daItemBinding19.ItemDescriptor.NodePath = "";
            this.daItemBinding19.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding19.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding20
            // 
            this.daItemBinding20.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding20.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Random (10 s)"});
            this.daItemBinding20.ItemDescriptor.ItemId = "Simulation.Random (10 s)";
            this.daItemBinding20.ItemDescriptor.NodePath = "";
            this.daItemBinding20.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding20.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding18
            // 
            this.daItemBinding18.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding18.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding18.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding18.ItemDescriptor.NodePath = "";
            this.daItemBinding18.MappingKind = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingKind.ReadError;
            this.daItemBinding18.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding18.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding18.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding21
            // 
            this.daItemBinding21.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding21.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Ramp 0:100 (10 s)"});
            this.daItemBinding21.ItemDescriptor.ItemId = "Simulation.Ramp 0:100 (10 s)";
            this.daItemBinding21.ItemDescriptor.NodePath = "";
            this.daItemBinding21.MappingKind = BriviNex.EasyOpc.DataAccess.LiveMapping.DAItemMappingKind.Read;
            this.daItemBinding21.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding21.ValueTarget.TargetComponent = this.listBox1;
            this.daItemBinding21.ValueTarget.TargetPath = "Items.Add";
            // 
            // daItemBinding23
            // 
            this.daItemBinding23.GroupParameters.RequestedUpdateRate = 1000;
            this.daItemBinding23.ItemDescriptor.BrowsePath = new BriviNex.BaseLib.Browsing.BrowsePath(new string[] {
            "Simulation",
            "Random (10 s)"});
            this.daItemBinding23.ItemDescriptor.ItemId = "Simulation.Random (10 s)";
            this.daItemBinding23.ItemDescriptor.NodePath = "";
            this.daItemBinding23.ServerDescriptor = new BriviNex.EasyOpc.ServerDescriptor("opcda:BriviNex.KitServer.2");
            this.daItemBinding23.ValueTarget.TargetComponent = this.listView1;
            this.daItemBinding23.ValueTarget.TargetPath = "Items.Add(System.String)";
            // 
            // OldLiveBindingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 169);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.movingButton);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Name = "OldLiveBindingForm";
            this.Text = "OldLiveBindingForm";
            ((System.ComponentModel.ISupportInitialize)(this.bindingExtender1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daBinder1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
