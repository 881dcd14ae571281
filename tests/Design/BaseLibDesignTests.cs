using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using BriviNex.BaseLib.Design;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.AddressSpace;
using Xunit;

namespace BriviNex.Tests.Design
{
    public class BaseLibDesignTests
    {
        [Fact]
        public void EditorStringOfALibraryPropertyResolvesToTheBaseLibDesignEditor()
        {
            var editor = TypeDescriptor.GetProperties(typeof(UABrowseParameters))["NodeClasses"].GetEditor(typeof(UITypeEditor));
            Assert.IsType<FlagsEnumEditor>(editor);
        }

        [Fact]
        public void FlagsEnumEditorAddsTheFlagTheUserChecks()
        {
            var parameters = new UABrowseParameters(UANodeClass.Object);
            var host = new DropDownEditorHost(parameters, "NodeClasses", control =>
            {
                var list = Assert.IsAssignableFrom<CheckedListBox>(control);
                Assert.Equal(new[] { "Object" }, list.CheckedItems.Cast<object>().Select(item => item.ToString()).ToArray());
                list.SetItemChecked(list.Items.Cast<object>().Select(item => item.ToString()).ToList().IndexOf("Variable"), true);
            });
            using (var editor = new FlagsEnumEditor())
            {
                Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(host));
                Assert.Equal(UANodeClass.Object | UANodeClass.Variable, host.Edit(editor));
            }
        }
    }
}
