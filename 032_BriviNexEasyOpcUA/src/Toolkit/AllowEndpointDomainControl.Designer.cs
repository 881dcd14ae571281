using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    partial class AllowEndpointDomainControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        [CanBeNull]
        private IContainer components;

        [NotNull]
        private TextBox endpointUrlTextBox;

        [NotNull]
        private TextBox domainsTextBox;

        [NotNull]
        private CheckBox rememberCheckBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(AllowEndpointDomainControl));
            this.endpointUrlTextBox = new TextBox();
            this.domainsTextBox = new TextBox();
            this.rememberCheckBox = new CheckBox();
            var textBox1 = new TextBox();
            var yesButton = new Button();
            var label1 = new Label();
            var label2 = new Label();
            var textBox4 = new TextBox();
            var noButton = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.BorderStyle = BorderStyle.None;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.TabStop = false;
            // 
            // yesButton
            // 
            resources.ApplyResources(yesButton, "yesButton");
            yesButton.DialogResult = DialogResult.Yes;
            yesButton.Name = "yesButton";
            yesButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // textBox4
            // 
            resources.ApplyResources(textBox4, "textBox4");
            textBox4.BorderStyle = BorderStyle.None;
            textBox4.Name = "textBox4";
            textBox4.ReadOnly = true;
            textBox4.TabStop = false;
            // 
            // noButton
            // 
            resources.ApplyResources(noButton, "noButton");
            noButton.DialogResult = DialogResult.No;
            noButton.Name = "noButton";
            noButton.UseVisualStyleBackColor = true;
            // 
            // endpointUrlTextBox
            // 
            resources.ApplyResources(this.endpointUrlTextBox, "endpointUrlTextBox");
            this.endpointUrlTextBox.Name = "endpointUrlTextBox";
            this.endpointUrlTextBox.ReadOnly = true;
            // 
            // domainsTextBox
            // 
            resources.ApplyResources(this.domainsTextBox, "domainsTextBox");
            this.domainsTextBox.Name = "domainsTextBox";
            this.domainsTextBox.ReadOnly = true;
            // 
            // rememberCheckBox
            // 
            resources.ApplyResources(this.rememberCheckBox, "rememberCheckBox");
            this.rememberCheckBox.Checked = true;
            this.rememberCheckBox.CheckState = CheckState.Checked;
            this.rememberCheckBox.Name = "rememberCheckBox";
            this.rememberCheckBox.UseVisualStyleBackColor = true;
            // 
            // AllowEndpointDomainControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rememberCheckBox);
            this.Controls.Add(textBox4);
            this.Controls.Add(this.domainsTextBox);
            this.Controls.Add(label2);
            this.Controls.Add(this.endpointUrlTextBox);
            this.Controls.Add(label1);
            this.Controls.Add(noButton);
            this.Controls.Add(yesButton);
            this.Controls.Add(textBox1);
            this.Name = "AllowEndpointDomainControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
