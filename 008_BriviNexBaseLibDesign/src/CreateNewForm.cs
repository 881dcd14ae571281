using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{

// ReSharper disable once CheckNamespace

[Designable]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]

/// <summary>
/// Implements a dialog with buttons "Create New", "Cancel"
/// </summary>
public class CreateNewForm : Form
{
    /// <summary>
    /// Default constructor.
    /// </summary>
    public CreateNewForm()
    {
        this.InitializeComponent();

        // Must follow InitializeComponent, because the setter writes to createNewButton, which is
        // created there. Going through the setter puts the button in step with the field.
        this.EnableCreate = true;

        // So that ClientSize works like on forms that are hosting it in the designer
        this.TopLevel = false;
    }

    /// <summary>
    /// Determines whether the Create button is enabled.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("Determines whether the Create button is enabled.")]
    public bool EnableCreate
    {
        get
        {
            return this._enableCreate;
        }
        set
        {
            _enableCreate = value;
            // The button's Enabled state always mirrors the field, so the getter never reads the
            // button.
            this.createNewButton.Enabled = this._enableCreate;
        }
    }

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _enableCreate = true;

    /// <summary>
    /// Handler for the <see cref="Button.Click"/> event.
    /// </summary>
    private void cancelButton_Click([NotNull] object sender, [NotNull] System.EventArgs e)
    {
#pragma warning disable 618
        // The caller sees Cancel, taken from the button's DialogResult; Esc also lands here
        // through CancelButton.
        this.Close();
#pragma warning restore 618
    }

    /// <summary>
    /// Handler for the <see cref="Button.Click"/> event.
    /// </summary>
    private void createNewButton_Click([NotNull] object sender, [NotNull] System.EventArgs e)
    {
#pragma warning disable 618
        // The caller sees Yes, taken from the DialogResult given to createNewButton in
        // InitializeComponent.
        this.Close();
#pragma warning restore 618
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is null only if InitializeComponent did not run.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewForm));
        this.createNewButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // createNewButton
        // 
        resources.ApplyResources(this.createNewButton, "createNewButton");
        this.createNewButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.createNewButton.Name = "createNewButton";
        this.createNewButton.UseVisualStyleBackColor = true;
        this.createNewButton.Click += new System.EventHandler(this.createNewButton_Click);
        // 
        // cancelButton
        // 
        resources.ApplyResources(this.cancelButton, "cancelButton");
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.FlatAppearance.BorderSize = 0;
        this.cancelButton.Image = global::BriviNex.BaseLib.Design.Resource1.close;
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.createNewButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "CreateNewForm";
        this.ResumeLayout(false);
    }

    [JetBrains.Annotations.CanBeNull]
    private System.ComponentModel.IContainer components;

    [JetBrains.Annotations.NotNull]
    private System.Windows.Forms.Button createNewButton;

    [JetBrains.Annotations.NotNull]
    private System.Windows.Forms.Button cancelButton;
}

} // namespace BriviNex.BaseLib.Design
