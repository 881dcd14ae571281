using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BriviNex.BaseLib.ComInterop;

namespace BriviNex.BaseLib.Forms.Design
{
    /// <summary>
    /// Edits a <see cref="VarType"/> by choosing one of the <see cref="VarTypes"/> from a drop-down list.
    /// </summary>
    public class VarTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.DropDown;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (editorService == null)
                return value;
            using (var listBox = new ListBox { BorderStyle = BorderStyle.None, Height = 200 })
            {
                foreach (var name in Enum.GetNames(typeof(VarTypes)).OrderBy(name => name))
                    listBox.Items.Add(name);
                listBox.Click += (sender, e) => editorService.CloseDropDown();
                editorService.DropDownControl(listBox);
                if (listBox.SelectedItem == null)
                    return value;
                return new VarType((VarTypes)Enum.Parse(typeof(VarTypes), (string)listBox.SelectedItem));
            }
        } // EditValue
    } // VarTypeEditor
} // BriviNex.BaseLib.Forms.Design
