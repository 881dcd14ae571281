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
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Extensions.Internal;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Implements a dropdown form type editor that enables creation of a new object of the requested type,
    /// or removal of an existing one.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CreateOrRemoveObjectEditor : CommonUITypeEditor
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
            // A missing context part returns null rather than the incoming value.
            if ((context == null) || (context.Instance == null) || (context.PropertyDescriptor == null))
            {
                return null;
            }

            // A missing provider also returns null.
            if (provider == null)
            {
                return null;
            }

            var editorService = provider.GetService<IWindowsFormsEditorService>();
            // The service is stored before the null check, because CreateOrRemoveFormOnClosed
            // needs it to close the drop-down.
            _editorService = editorService;
            if (editorService == null)
            {
                return null;
            }

            // CreateOrRemoveForm is a UserControl not used as dialog: when closed, it needs
            // to tell the editor that it is closed -- in this case through the event handler.
            // From the docs: "Control-derived editors require the EditValue method to remain active
            // until the drop-down is closed before they return a new value.
            // To remain active, a control-derived editor implementation can monitor the Close event provided by the
            // IWindowsFormsEditorService instance passed to the EditValue method,
            // or the EditValue method can use an event model in which it hooks up the Close event of the form."
            using (var createOrRemoveForm = new CreateOrRemoveForm())
            {
                var type = context.PropertyDescriptor.PropertyType;
                // An existing value of the property type enables Remove only; otherwise only
                // Create is enabled.
                var isEditObject = IsEditObject(value, type);
                createOrRemoveForm.EnableCreate = !isEditObject;
                createOrRemoveForm.EnableRemove = isEditObject;
                // The handler must be attached before DropDownControl blocks. Without it the
                // drop-down is not closed from within the form.
                createOrRemoveForm.Closed += CreateOrRemoveFormOnClosed;

                editorService.DropDownControl(createOrRemoveForm);

                // The result is read before the using block disposes the form.
                switch (createOrRemoveForm.DialogResult)
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        // Yes creates an instance of the property's declared type.
                        return CreateEditObject(type);
                    case System.Windows.Forms.DialogResult.No:
                        // No removes the object by returning null for the property.
                        return null;
                    default:
                        // Any other result keeps the current value.
                        return value; // Return the original value
                }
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
            Always.RequiresNotNull(type, nameof(type));

            // Activator.CreateInstance needs a public parameterless constructor for reference
            // types and throws MissingMethodException otherwise.
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// Determines whether a value is an instance of a given type or one of its subclasses.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// True if the value is an instance of a given type or one of its subclasses; false otherwise.
        /// </returns>
        protected virtual bool IsEditObject([CanBeNull] object value, [NotNull] Type type)
        {
            Always.RequiresNotNull(type, nameof(type));

            // Null never counts as an edit object, so a null value always offers Create.
            return (value != null) && (value.GetType().IsSameOrSubclassOf(type));
        }

        /// <summary>
        /// Invoked when <see cref="CreateOrRemoveForm"/> is closed.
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
        private void CreateOrRemoveFormOnClosed([NotNull] object sender, [NotNull] EventArgs eventArgs)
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
