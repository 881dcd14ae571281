using System.Linq;
using System.Windows.Forms;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.LiveMapping;
using Xunit;

namespace BriviNex.Tests.BaseLib
{
    public class ValueTargetTests
    {
        [Fact]
        public void MethodPathInvokesTheMethodOfTheObjectTheLeadingMembersReach()
        {
            var listBox = new ListBox();
            var listView = new ListView();
            new ObjectMemberMappingTarget(new ValueTarget(listBox, "Items.Add", null)).SetValue(typeof(string), "hello");
            new ObjectMemberMappingTarget(new ValueTarget(listView, "Items.Add(System.String)", null)).SetValue(typeof(int), 42);
            Assert.Equal(new object[] { "hello" }, listBox.Items.Cast<object>());
            Assert.Equal("42", listView.Items[0].Text);
        }

        [Fact]
        public void NestedPropertyPathSetsThePropertyOfTheObjectTheLeadingMembersReach()
        {
            var form = new Form();
            var textBox = new TextBox();
            form.Controls.Add(textBox);
            var valueTarget = new ValueTarget(textBox, "Parent.Text", null);
            Assert.Same(form, valueTarget.ObjectMemberOwner());
            new ObjectMemberMappingTarget(valueTarget).SetValue(typeof(string), "title");
            Assert.Equal("title", form.Text);
        }

        [Fact]
        public void CloneRaisesNoChangesToTheOriginalsHandlers()
        {
            var original = new ValueTarget(new TextBox(), "Text", null);
            int changes = 0;
            original.PropertyChanged += (sender, e) => changes++;
            original.Clone().TargetPath = "Name";
            Assert.Equal(0, changes);
        }
    }
}
