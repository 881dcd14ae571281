namespace BriviNex.BaseLib.Design
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Security;
    using System.Windows.Forms.Design;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Drawing.Design;
    using BriviNex.BaseLib.Extensions;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Implements a dropdown form type editor that enables creation of a new object of the requested type.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CreateNewObjectEditor : CommonUITypeEditor
    {
        /// <summary>
        /// Edits the given value using the editor style provided by <see cref="CommonUITypeEditor.GetEditStyle"/>.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <param name="provider">
        /// A <see cref="IServiceProvider"/> that this editor can use to obtain services.
        /// </param>
        /// <param name="value">
        /// The object value to edit.
        /// </param>
        /// <returns>
        /// The new value of the object. If the old value is left unchanged, the value returned should be the same
        /// instance as was passed in.
        /// </returns>
        [SecuritySafeCritical]
        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Context, instance, property descriptor and provider are all required. If any is
            // missing, null is returned rather than the incoming value.
            if ((context == null) || (context.Instance == null) || (context.PropertyDescriptor == null) ||
                (provider == null))
            {
                return null;
            }

            // The service is kept in a field because CreateNewFormOnClosed needs it to close the
            // drop-down. Each edit overwrites it.
            _editorService = provider.GetService<IWindowsFormsEditorService>();
            if (_editorService == null)
            {
                return null;
            }

            // CreateNewForm is a UserControl not used as dialog: when closed, it needs
            // to tell the editor that it is closed -- in this case through the event handler.
            // From the docs: "Control-derived editors require the EditValue method to remain active
            // until the drop-down is closed before they return a new value.
            // To remain active, a control-derived editor implementation can monitor the Close event provided by the
            // IWindowsFormsEditorService instance passed to the EditValue method,
            // or the EditValue method can use an event model in which it hooks up the Close event of the form."
            using (var createNewForm = new CreateNewForm())
            {
                // The handler must be attached before DropDownControl, which blocks until the
                // drop-down closes. Without it the drop-down is not closed from within the form
                // (see the remarks on CreateNewFormOnClosed).
                createNewForm.Closed += CreateNewFormOnClosed;

                // This line will block until the drop-down form is closed:
                _editorService.DropDownControl(createNewForm);

                // The result is read after DropDownControl returns but before the using block
                // disposes the form.
                var dialogResult = createNewForm.DialogResult;

                // Only Yes creates an object. Any other result keeps the original value.
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // The new instance has the property's declared type, not the runtime type of
                    // the current value.
                    return CreateEditObject(context.PropertyDescriptor.PropertyType);
                }

                // Return the original value
                return value;
            }
        }

        /// <summary>
        /// Gets the editor style used by the
        /// <see cref="UITypeEditor.EditValue(ITypeDescriptorContext,IServiceProvider,Object)"/> method.
        /// </summary>
        /// <param name="context">
        /// A <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.
        /// </param>
        /// <returns>
        /// A <see cref="UITypeEditorEditStyle"/> value that indicates the style of editor used by
        /// the <see cref="UITypeEditor.EditValue(ITypeDescriptorContext,IServiceProvider,Object)"/> method. If the <see cref="UITypeEditor"/> does not support
        /// this method, then GetEditStyle will return None.
        /// </returns>
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            // DropDown makes the grid show an arrow button and host the form below the property
            // row.
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Creates a new editing object to edit, based on requested type.
        /// </summary>
        /// <param name="type">
        /// Type of requested edit object.
        /// </param>
        [NotNull]
        protected virtual Object CreateEditObject([NotNull] Type type)
        {
            Diagnostics.Always.RequiresNotNull(type, nameof(type));

            // Activator.CreateInstance needs a public parameterless constructor for reference
            // types and throws MissingMethodException otherwise. Value types get their default
            // value.
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// Invoked when <see cref="CreateNewForm"/> is closed.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="eventArgs">
        /// A System.EventArgs that contains the event data.
        /// </param>
        /// <remarks>
        /// This is a required event handler for all dropdown forms. Currently the .NET Framework documentation
        /// does not show this in either a topic on how to create a dropdown editor or in the page about
        /// <see cref="IWindowsFormsEditorService"/>. However, the IWindowsFormsEditorService.DropDownControl that
        /// shows a UserControl actually relies on such a handler, and it fails if ther is no such handler.
        /// The documentation for IWindowsFormsEditorService.DropDownControl
        /// "... blocks further execution until the dropdown is closed, at which point the EditValue method returns a new value."
        /// is therefore in conflict with the above.
        /// This handler is required. A failure to add this handler will cause a failure early in dialog closing sequence,
        /// such as when you click OK button.
        /// </remarks>
        private void CreateNewFormOnClosed([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            // Close the drop-down when the form has been closed from within.
            _editorService?.CloseDropDown();
        }

        /// <summary>
        /// Windows Forms editor service.
        /// </summary>
        [CanBeNull]
        private IWindowsFormsEditorService _editorService;
    }
}
