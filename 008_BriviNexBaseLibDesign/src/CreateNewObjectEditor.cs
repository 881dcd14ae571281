/*
 * Shows a CreateNewForm in a property grid drop-down and, if the form ends with DialogResult.Yes,
 * returns a new object from the overridable CreateNewEditObject; any other result keeps the
 * current value. EditValue stores the editor service in a field so the form's Closed handler can
 * call CloseDropDown, which ends the drop-down and lets DropDownControl return so the dialog
 * result can be read.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;

#pragma warning disable 1574 // exception in cref attribute

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Editor that pops up a dialog with a single "Create New" button.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CreateNewObjectEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Set on each EditValue call and read by the Closed handler, so it always holds the
        /// service of the latest edit.
        /// </summary>
        [CanBeNull] private IWindowsFormsEditorService _editorService;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        [CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without an instance, a property descriptor or a provider the method returns null,
            // not the passed value.
            if (context == null || context.Instance == null || context.PropertyDescriptor == null ||
                provider == null)
                return null;

            _editorService = provider.GetService<IWindowsFormsEditorService>();
            if (_editorService == null)
                return null;

            using (CreateNewForm createNewForm = new CreateNewForm())
            {
                // Subscribed before the drop-down is shown so that closing the form also closes
                // the drop-down.
                createNewForm.Closed += CreateNewFormOnClosed;
                _editorService.DropDownControl(createNewForm);
                switch (createNewForm.DialogResult)
                {
                    case DialogResult.Yes:
                        return CreateNewEditObject();
                    default:
                        return value;
                }
            }
        }

        [SecuritySafeCritical]
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Returns a plain object here; derived editors override it to supply the value created on
        /// Yes.
        /// </summary>
        [NotNull]
        protected virtual object CreateNewEditObject()
        {
            return new object();
        }

        private void CreateNewFormOnClosed([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            if (_editorService != null)
                _editorService.CloseDropDown();
        }
    }
}
