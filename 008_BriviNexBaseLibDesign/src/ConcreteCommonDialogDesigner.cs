using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Design.Extensions;
using BriviNex.BaseLib.Design.Utilities;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{

// ReSharper disable once CheckNamespace

/// <summary>
/// Base class implementing services for designers of <see cref="CommonDialog"/>-derived components.
/// </summary>
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
public class ConcreteCommonDialogDesigner : ComponentDesigner
{
    /// <summary>
    /// Default constructor.
    /// </summary>
    public ConcreteCommonDialogDesigner()
    {
        // The verb is built once, so Verbs always adds this same instance and never a new one.
        this._testDialogVerb = DesignerVerbUtilities.CreateNonBreakable(Resource1.ConcreteCommonDialogDesigner_Verbs_TestDialog, this.TestDialogHandler);
    }

    /// <summary>
    /// Gets the <see cref="CommonDialog"/> object associated with the designer.
    /// </summary>
    [CanBeNull]
    public CommonDialog CommonDialog
    {
        get
        {
            // Null before the designer is initialized; a component that is not a CommonDialog
            // throws InvalidCastException here.
            return (CommonDialog)(object)this.Component;
        }
    }

    /// <summary>
    /// Gets value indicating whether the designer supports <b>Test Dialog</b> verb.<br/>
    /// Default implementation returns <b>true</b> here.
    /// </summary>
    public virtual bool SupportsTestDialog
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Gets the list of design-time action verbs supported by the designer.
    /// </summary>
    [NotNull]
    public override DesignerVerbCollection Verbs
    {
        get
        {
            // Built only on first access and cached afterwards. SupportsTestDialog is read only at
            // that moment, so a later change to its value is never seen.
            if (this._verbs == null)
            {
                this._verbs = base.Verbs;
                if (this.SupportsTestDialog)
                {
                    this._verbs.Add(this._testDialogVerb);
                }
            }
            return this._verbs;
        }
    }

    /// <summary>
    /// Handler for the <b>Test Dialog</b> verb.
    /// </summary>
    private void TestDialogHandler([NotNull] object sender, [NotNull] EventArgs eventArgs)
    {
        this.CommonDialog.ShowDialog();
        // The dialog may have changed the component's properties while shown, so the designer is
        // told to mark it changed.
        IComponentExtension.NotifyDesignerOfChange(CommonDialog);
    }

    [NotNull]
    private readonly DesignerVerb _testDialogVerb;

    [CanBeNull]
    private DesignerVerbCollection _verbs;
}

} // namespace BriviNex.BaseLib.Design
