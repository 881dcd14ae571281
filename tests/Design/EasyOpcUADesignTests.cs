using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Design;
using Xunit;

namespace BriviNex.Tests.Design
{
    public class EasyOpcUADesignTests
    {
        [Fact]
        public void EditorStringOfALibraryPropertyResolvesToTheEasyOpcUADesignEditor()
        {
            var editor = TypeDescriptor.GetProperties(typeof(UAMonitoringParameters))["DataChangeFilter"].GetEditor(typeof(UITypeEditor));
            Assert.IsType<UADataChangeFilterCreateOrRemoveEditor>(editor);
        }

        [Fact]
        public void DataChangeFilterEditorCreatesAFilterWhenThereIsNone()
        {
            var parameters = new UAMonitoringParameters { DataChangeFilter = null };
            var host = new DropDownEditorHost(parameters, "DataChangeFilter", control =>
            {
                var buttons = FormControls.AllControls(control).OfType<Button>().ToList();
                Assert.False(buttons.Single(button => button.Name == "removeButton").Enabled);
                buttons.Single(button => button.Name == "createButton").PerformClick();
            });
            var filter = Assert.IsType<UADataChangeFilter>(host.Edit(new UADataChangeFilterCreateOrRemoveEditor()));
            Assert.Equal(UADataChangeTrigger.StatusValue, filter.Trigger);
        }
    }
}
