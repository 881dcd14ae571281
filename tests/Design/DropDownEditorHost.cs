using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BriviNex.Tests.Design
{
    /// <summary>
    /// What a property grid gives a drop-down editor for one property of one object: the context, and the
    /// editor service whose drop-down shows the editor's control on a form, where the test acts as the user.
    /// </summary>
    internal sealed class DropDownEditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        private readonly Action<Control> _user;

        public DropDownEditorHost(object instance, string propertyName, Action<Control> user)
        {
            Instance = instance;
            PropertyDescriptor = TypeDescriptor.GetProperties(instance)[propertyName];
            _user = user;
        }

        public object Instance { get; private set; }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        public IContainer Container { get { return null; } }

        /// <summary>Runs the editor as the grid does on the drop-down button, with the property's current value.</summary>
        public object Edit(UITypeEditor editor)
        {
            return editor.EditValue(this, this, PropertyDescriptor.GetValue(Instance));
        }

        public void DropDownControl(Control control)
        {
            using (var dropDown = new Form())
            {
                dropDown.Controls.Add(control);
                dropDown.Show();
                control.Show();
                Application.DoEvents();
                _user(control);
                dropDown.Controls.Remove(control);
            }
        }

        public void CloseDropDown() { }

        public DialogResult ShowDialog(Form dialog) { throw new NotSupportedException(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        }

        public bool OnComponentChanging() { return true; }

        public void OnComponentChanged() { }
    }
}
