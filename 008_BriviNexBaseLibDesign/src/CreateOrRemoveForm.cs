using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{

// ReSharper disable once CheckNamespace

[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[Designable]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]

/// <summary>
/// Implements a dialog with buttons "Create", "Remove", and "Cancel".
/// Typically, this is used from menu or a context menu, in order to create or remove items from a collection.
/// </summary>
public class CreateOrRemoveForm : Form
{
    /// <summary>
    /// Default constructor.
    /// </summary>
    public CreateOrRemoveForm()
    {
        // Must come first: the Enable setters touch buttons that InitializeComponent creates. The
        // constructor does not call those setters, so the buttons start in whatever state
        // InitializeComponent leaves them.
        this.InitializeComponent();

        // So that ClientSize works as expected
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
            // The button mirrors the field; assigning the property before InitializeComponent
            // would dereference a null button.
            this.createButton.Enabled = this._enableCreate;
        }
    }

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _enableCreate = true;

    /// <summary>
    /// Determines whether the Remove button is enabled.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Description("Determines whether the Remove button is enabled.")]
    public bool EnableRemove
    {
        get
        {
            return this._enableRemove;
        }
        set
        {
            _enableRemove = value;
            // Same rule as EnableCreate: the field and removeButton.Enabled are always set
            // together.
            this.removeButton.Enabled = this._enableRemove;
        }
    }

    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _enableRemove = true;

    /// <summary>
    /// Handler for the <see cref="Button.Click"/> event.
    /// </summary>
    private void cancelButton_Click([NotNull] object sender, [NotNull] System.EventArgs e)
    {
#pragma warning disable 618
        // The caller reads Cancel; Esc reaches this button through CancelButton.
        this.Close();
#pragma warning restore 618
    }

    /// <summary>
    /// Handler for the <see cref="Button.Click"/> event.
    /// </summary>
    private void createButton_Click([NotNull] object sender, [NotNull] System.EventArgs e)
    {
#pragma warning disable 618
        // The caller reads Yes from the button's DialogResult and treats it as "create".
        this.Close();
#pragma warning restore 618
    }

    /// <summary>
    /// Handler for the <see cref="Button.Click"/> event.
    /// </summary>
    private void removeButton_Click([NotNull] object sender, [NotNull] System.EventArgs e)
    {
#pragma warning disable 618
        // The caller reads No from the button's DialogResult and treats it as "remove".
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateOrRemoveForm));
        this.createButton = new System.Windows.Forms.Button();
        this.removeButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // createButton
        // 
        resources.ApplyResources(this.createButton, "createButton");
        this.createButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.createButton.Name = "createButton";
        this.createButton.UseVisualStyleBackColor = true;
        this.createButton.Click += new System.EventHandler(this.createButton_Click);
        // 
        // removeButton
        // 
        resources.ApplyResources(this.removeButton, "removeButton");
        this.removeButton.DialogResult = System.Windows.Forms.DialogResult.No;
        this.removeButton.Name = "removeButton";
        this.removeButton.UseVisualStyleBackColor = true;
        this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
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
        this.Controls.Add(this.removeButton);
        this.Controls.Add(this.createButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "CreateOrRemoveForm";
        this.ResumeLayout(false);
    }

    [JetBrains.Annotations.CanBeNull]
    private System.ComponentModel.IContainer components;

    [JetBrains.Annotations.NotNull]
    private System.Windows.Forms.Button createButton;

    [JetBrains.Annotations.NotNull]
    private System.Windows.Forms.Button removeButton;

    [JetBrains.Annotations.NotNull]
    private System.Windows.Forms.Button cancelButton;
}

} // namespace BriviNex.BaseLib.Design
