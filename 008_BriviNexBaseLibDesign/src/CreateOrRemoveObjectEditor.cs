using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Forms;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// UI type editor that creates or clears a value by a push button drop-down.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CreateOrRemoveObjectEditor : UITypeEditor
    {
        #region UITypeEditor Overrides

        /// <summary>
        /// Edits the given value using an UI.
        /// It is expected that the value returned from this method is the same object as the input parameter.
        /// </summary>
        /// <returns>
        /// Edited object.
        /// </returns>
        /// <param name="context">A formatting context.</param>
        /// <param name="provider">A service provider.</param>
        /// <param name="value">Value to be edited.</param>
        [CanBeNull]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Sanity check
            if (context == null || context.Instance == null || context.PropertyDescriptor == null || provider == null)
                return null;

            // The service is kept in a field so the form's Closed handler can close the drop-down.
            _editorService = provider.GetService<IWindowsFormsEditorService>();
            if (_editorService == null)
                return null;

            // Present drop-down control
            using (var dropDownControl = new CreateOrRemoveForm())
            {
                // Exactly one action is enabled: Create when there is no edit object, Remove when
                // there is one.
                var isEditObject = IsEditObject(value);
                dropDownControl.EnableCreate = !isEditObject;
                dropDownControl.EnableRemove = isEditObject;
                // Closing the form closes the drop-down, which ends the DropDownControl call
                // below.
                dropDownControl.Closed += CreateOrRemoveFormOnClosed;
                _editorService.DropDownControl(dropDownControl);

                // Based on user's choice ...
                switch (dropDownControl.DialogResult)
                {
                    // Yes creates a replacement object, No clears the value to null, and any other
                    // result, such as dismissing the drop-down, keeps the value.
                    case DialogResult.Yes:
                        return CreateEditObject();
                    case DialogResult.No:
                        return null;
                    default:
                        return value;
                }
            }
        }

        /// <summary>
        /// Gets the editing style of the <see cref="M:EditValue"/> method.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"/> enumeration value that indicates the style of editor used by <see cref="M:EditValue"/>. If the <see cref="T:System.Drawing.Design.UITypeEditor"/> does not support this method, then <see cref="M:GetEditStyle"/> will return <see cref="F:System.Drawing.Design.UITypeEditorEditStyle.None"/>.
        /// </returns>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // The drop-down style is used even without an owning instance, although EditValue then
            // returns null.
            return UITypeEditorEditStyle.DropDown;
        }
        #endregion

        /// <summary>
        /// Override to provide an instance of the 'create edit object'.
        /// </summary>
        /// <returns>
        /// New instance that is created.
        /// </returns>
        [NotNull]
        protected virtual object CreateEditObject()
        {
            // The base returns a bare object. Subclasses override this to create their real value
            // type.
            return new object();
        }

        /// <summary>
        /// Determines if specified value represents an instance of the "edit object".
        /// </summary>
        /// <param name="value">Value to test.</param>
        /// <returns>
        /// <c>True</c> if the value represents an instance of the "edit object".
        /// </returns>
        protected virtual bool IsEditObject([CanBeNull] object value)
        {
            // By default any non-null value counts as an existing edit object.
            return value != null;
        }

        #region Private Methods

        private void CreateOrRemoveFormOnClosed([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // The field may be null, so it is checked before closing.
            if (_editorService != null)
                _editorService.CloseDropDown();
        }

        #endregion

        #region Private Fields

        [CanBeNull]
        private IWindowsFormsEditorService _editorService;

        #endregion
    }
}
