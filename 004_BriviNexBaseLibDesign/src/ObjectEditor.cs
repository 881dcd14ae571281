using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Drawing.Design;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms.Common;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// An object editor with optional modification of the edited value.
    /// </summary>
    [CLSCompliant(false)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class ObjectEditor : CommonUITypeEditor
    {
        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the <see cref="GetEditStyle"/>.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [SecuritySafeCritical]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService =
                (provider != null) ? provider.GetService<IWindowsFormsEditorService>() : null;

            // Get the type of the value that's been passed in
            Type valueType = (value != null) ? value.GetType() : (Type)null;
            bool isNullableType = false;
            Type createType = null;
            object instance = (context != null) ? context.Instance : null;
            PropertyDescriptor pd = (context != null) ? context.PropertyDescriptor : null;
            bool isReadOnly = (pd != null) ? pd.IsReadOnly : false;
            Type pdPropertyType = (pd != null) ? pd.PropertyType : null;
            if (instance != null && pd != null)
            {
                // The attribute is looked up on the declared property of the instance, so a
                // descriptor with no matching real property is never treated as nullable.
                var pi = instance.GetType().GetProperty(pd.Name);
                var nullableAttribute = pi?.GetCustomAttribute<NullableAttribute>();
                if (nullableAttribute != null && nullableAttribute.Nullable)
                {
                    isNullableType = true;
                    // A read-only nullable property gets no creation type, so the control cannot
                    // create a new value for it.
                    if (!isReadOnly)
                        createType = pdPropertyType;
                }
            }
            // With a null value, the property's declared type still supplies the dialog title and
            // icon.
            if (valueType == null)
                valueType = pdPropertyType;
            Type type = valueType;

            ToolboxBitmapAttribute toolBoxBitmapAttribute = (type != null) ? type.SelectSingleCustomAttribute<ToolboxBitmapAttribute>() : null;
            Image image = (toolBoxBitmapAttribute != null) ? toolBoxBitmapAttribute.GetImage(type, false) : (Image)null;
            Icon icon = (image != null) ? image.ToIcon() : (Icon)null;

            // Example: a read-only value of a type displayed as "Pen" gives the title "Pen
            // (Read-Only)"; with no type at all it is "Object Viewer".
            string dialogText = isReadOnly ?
                type == null ? "Object Viewer" : type.GetDisplayName() + " (Read-Only)" :
                type == null ? "Object Editor" : type.GetDisplayName();

            // Allocate an editor control and load it with the current value
            Control control = null;
            try
            {
                NullableObjectEditorControl nullableObjectEditorControl = null;
                ObjectEditorControl objectEditorControl = null;

                // Editing works on a clone so that Cancel leaves the original untouched; read-only
                // viewing shows the original itself.
                object newValue = isReadOnly ? value : ObjectUtilities.WeakClone(value);
                if (isNullableType)
                {
                    nullableObjectEditorControl = new NullableObjectEditorControl
                    {
                        CreateType = createType,
                        Value = newValue,
                    };
                    nullableObjectEditorControl.ResizeToValue();
                    control = nullableObjectEditorControl;
                }
                else
                {
                    objectEditorControl = new ObjectEditorControl
                    {
                        IsReadOnly = isReadOnly,
                        Value = newValue
                    };
                    objectEditorControl.ResizeToValue();
                    control = objectEditorControl;
                }

                // Open the control in a dialog
                DialogResult result =
                    (editorService == null)
                    ? control.ShowInDialog(IntPtr.Zero, dialogText, delegate(Form form)
                    {
                        form.Icon= icon;
                        // The dialog's opening size becomes its minimum, so it can grow but never
                        // shrink below what fits the value.
                        form.MinimumSize = form.Size;
                    })
                    : control.ShowInDialog(editorService, dialogText, delegate(Form form)
                    {
                        form.Icon = icon;
                        form.MinimumSize = form.Size;
                    });

                 
                // Update the property if OK was pressed
                if (!isReadOnly && result == DialogResult.OK)
                    return (isNullableType ? nullableObjectEditorControl.Value : objectEditorControl.Value);
                // On Cancel, or when read-only, the original value is returned unchanged.
                return value;                
            }
            finally
            {
                // Release resources
                control?.Dispose();
            }
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="EditValue"/> method.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <returns>A <see cref="UITypeEditorEditStyle"/> value that indicates the style of editor used by the <see cref="EditValue"/> method. If the <see cref="UITypeEditor"/> does not support this method, then <see cref="UITypeEditorEditStyle"/>.None is returned.</returns>
        [SecuritySafeCritical]
        public override UITypeEditorEditStyle GetEditStyle([CanBeNull] ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
