using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BriviNex.BaseLib.Forms.Testing;
using BriviNex.BaseLib.Persistence;
using Xunit;
using static BriviNex.Tests.FormControls;

namespace BriviNex.Tests.BaseLibForms
{
    public abstract class AbstractSampleDialog : CommonDialog
    {
        public override void Reset() { }
        protected override bool RunDialog(IntPtr hwndOwner) { return true; }
    }

    public class SampleDialog : AbstractSampleDialog
    {
    }

    public class SampleObject
    {
        public string Name { get; set; }
    }

    public class TestingFormsTests
    {
        [Fact]
        public void SwitchboardButtonRunsItsCommand()
        {
            int runs = 0;
            using (var form = new SwitchboardForm())
            {
                form.CommandDictionary["First"] = () => { };
                form.CommandDictionary["Second"] = () => runs++;
                form.Show();
                var buttons = form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().ToList();
                Assert.Equal(new[] { "First", "Second" }, buttons.Select(b => b.Text).ToArray());
                buttons[1].PerformClick();
                Assert.Equal(1, runs);
            }
        }

        [Fact]
        public void DialogsGalleryFindsConcreteDialogTypesOnly()
        {
            var types = DialogsForm.GetConcreteDialogTypes(typeof(TestingFormsTests).Assembly).ToList();
            Assert.Contains(typeof(SampleDialog), types);
            Assert.DoesNotContain(typeof(AbstractSampleDialog), types);
            Assert.DoesNotContain(typeof(SampleObject), types);
        }

        [Fact]
        public void TestbedConstructsTheCurrentTypeAndItsPropertyCanBeSet()
        {
            using (var form = new ObjectTestbedForm())
            {
                form.Instances = new DeferredInstanceInjector(form.Instances);
                form.SetOnlyUsableTypes(new[] { typeof(SampleObject), typeof(TestingFormsTests) });
                form.CurrentType = typeof(SampleObject);
                form.InitialAction = ObjectTestbedFormAction.Construct;
                form.Show();
                var grid = AllControls(form).OfType<PropertyGrid>().Single();
                var sample = Assert.IsType<SampleObject>(grid.SelectedObject);
                TypeDescriptor.GetProperties(grid.SelectedObject)["Name"].SetValue(grid.SelectedObject, "tested");
                Assert.Equal("tested", sample.Name);
            }
        }

        [Fact]
        public void TestbedReportsUnknownTypeAndInstanceNamesAndKeepsItsObject()
        {
            using (var form = new ObjectTestbedForm())
            {
                form.SetOnlyUsableTypes(new[] { typeof(SampleObject) });
                form.CurrentType = typeof(SampleObject);
                form.Instances = new DeferredInstanceInjector(form.Instances);
                form.InitialAction = ObjectTestbedFormAction.BindProperties;
                form.Show();
                var grid = AllControls(form).OfType<PropertyGrid>().Single();
                var shown = grid.SelectedObject;
                var boxes = AllControls(form).OfType<ComboBox>().ToList();
                var status = AllControls(form).OfType<Label>().Single(label => label.Dock == DockStyle.Bottom);
                Func<string, Button> button = text => AllControls(form).OfType<Button>().Single(b => b.Text == text);

                boxes[0].Text = "NoSuchType";
                button("Construct").PerformClick();
                Assert.Same(shown, grid.SelectedObject);
                Assert.Equal("Type 'NoSuchType' was not found.", status.Text);

                boxes[1].Text = "nosuch";
                button("Load").PerformClick();
                Assert.Same(shown, grid.SelectedObject);
                Assert.Equal("No saved instance is named 'nosuch'.", status.Text);
            }
        }
    }
}
