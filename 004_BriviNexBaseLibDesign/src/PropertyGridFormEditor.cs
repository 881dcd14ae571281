namespace BriviNex.BaseLib.Design
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Security;
    using System.Windows.Forms.Design;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Drawing.Design;
    using BriviNex.BaseLib.Forms.Common;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Drawing;
    using BriviNex.BaseLib.Drawing.Extensions;
    using BriviNex.BaseLib.Extensions;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Implements a generic form editor with grid.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class PropertyGridFormEditor : CommonUITypeEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PropertyGridFormEditor()
        {
            // Derived editors replace these defaults in their own constructors.
            FormTitle = "Object Editor";
            SizeFactor = SizeFactors.Normal;
        }

        /// <summary>
        /// The title of the form.
        /// </summary>
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        public string FormTitle { get; set; }

        /// <summary>
        /// The size multiplication factor for the form.
        /// </summary>
        public SizeF SizeFactor { get; set; }

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the GetEditStyle method.
        /// </summary>
        /// <param name="context">
        /// An ITypeDescriptorContext that can be used to gain additional context information.
        /// </param>
        /// <param name="provider">
        /// An IServiceProvider that this editor can use to obtain services.
        /// </param>
        /// <param name="value">
        /// The object to edit.
        /// </param>
        /// <returns>
        /// The new value of the object. If the value of the object has not changed, this should return the same
        /// object it was passed.
        /// </returns>
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a provider, the value is returned unchanged and no form is shown.
            if (provider == null)
                return value;

            // A null grid object means there is nothing to show, so the value is returned without
            // a form.
            object gridObject = GetGridObject(value);
            if (gridObject == null)
                return value;

            IWindowsFormsEditorService editorService = provider.GetService<IWindowsFormsEditorService>();

            PropertyGridForm propertyGridForm = CreatePropertyGridForm();
            // The form's default size is scaled by SizeFactor before it is shown.
            propertyGridForm.Size = propertyGridForm.Size.Multiply(SizeFactor);
            propertyGridForm.GridObject = gridObject;
            if (editorService != null)
            {
                // The editor service shows the form as a dialog on behalf of the property grid.
                editorService.ShowDialog(propertyGridForm);
            }
            else
            {
                // In theory, we should never get here for type editors, but leave it anyway (paranoia settings)
                propertyGridForm.ShowDialog();
            }

            // The same reference is always returned. Changes happen in the grid on the object
            // itself, or on the adapter around it, so the host sees no new value.
            return value;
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
            // Modal, with an ellipsis button, only when there is an instance; otherwise the base
            // style applies.
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.Modal;

            return base.GetEditStyle(context);
        }

        /// <summary>
        /// Creates the form.
        /// </summary>
        [NotNull]
        protected virtual PropertyGridForm CreatePropertyGridForm()
        {
            // The title is taken when the form is created, so FormTitle must be final before
            // EditValue builds the form.
            var propertyGridForm = new PropertyGridForm
            {
                Text = FormTitle
            };
            return propertyGridForm;
        }

        /// <summary>
        /// Gets the object to be displayed in the grid (the editor).
        /// </summary>
        /// <param name="value">
        /// Value.
        /// </param>
        [CanBeNull]
        protected virtual object GetGridObject([CanBeNull] object value)
        {
            // The base shows the value itself. Overrides may return a wrapper, or null to skip the
            // form.
            return value;
        }

        /// <summary>
        /// Provides a way to set up invariant assertions.
        /// </summary>
        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
