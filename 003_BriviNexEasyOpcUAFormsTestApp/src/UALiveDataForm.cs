using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.Forms.LiveControls;
using BriviNex.EasyOpc.UA.OperationModel;
using System.Windows.Forms;

namespace BriviNex.EasyOpcUAFormsTestApp
{
    /// <summary>
    /// Shows the live values of a few server status variables in a <see cref="UALiveDataView"/>.
    /// </summary>
    public class UALiveDataForm : Form
    {
        public UALiveDataForm()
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

        private void InitializeComponent()
        {
            this.uaLiveDataView1 = new UALiveDataView();
            ((System.ComponentModel.ISupportInitialize)(this.uaLiveDataView1)).BeginInit();
            this.SuspendLayout();
            // 
            // uaLiveDataView1
            // 
            this.uaLiveDataView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uaLiveDataView1.Location = new System.Drawing.Point(0, 0);
            this.uaLiveDataView1.MonitoredItemArgumentsCollection.Add(new UAMonitoredItemArguments(null, "opc.tcp://localhost:4840", "nsu=http://opcfoundation.org/UA/;i=2258"));
            this.uaLiveDataView1.MonitoredItemArgumentsCollection.Add(new UAMonitoredItemArguments(null, "opc.tcp://localhost:4840", "nsu=http://opcfoundation.org/UA/;i=2259"));
            this.uaLiveDataView1.MonitoredItemArgumentsCollection.Add(new UAMonitoredItemArguments(null, "opc.tcp://localhost:4840", "nsu=http://opcfoundation.org/UA/;i=2257"));
            this.uaLiveDataView1.Name = "uaLiveDataView1";
            this.uaLiveDataView1.Size = new System.Drawing.Size(634, 262);
            this.uaLiveDataView1.TabIndex = 0;
            // 
            // UALiveDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 262);
            this.Controls.Add(this.uaLiveDataView1);
            this.Name = "UALiveDataForm";
            this.Text = "UALiveDataForm";
            ((System.ComponentModel.ISupportInitialize)(this.uaLiveDataView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        [NotNull]
        private UALiveDataView uaLiveDataView1;
    }
}
