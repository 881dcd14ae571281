using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.Design;
using BriviNex.EasyOpc.Design.DataAccess;
using BriviNex.EasyOpc.Engine;
using BriviNex.EasyOpc.Forms.Browsing;
using Xunit;

namespace BriviNex.Tests.Design
{
    public class EasyOpcClassicDesignTests
    {
        [Fact]
        public void EditorStringOfALibraryPropertyResolvesToTheEasyOpcClassicDesignEditor()
        {
            var editor = TypeDescriptor.GetProperties(typeof(EasyEngineParameters))["AutoAdjustmentPeriod"].GetEditor(typeof(UITypeEditor));
            Assert.IsType<OpcNonZeroMillisecondsInt32Editor>(editor);
            Assert.IsType<DAPropertyDescriptorEditor>(TypeDescriptor.GetEditor(typeof(DAPropertyDescriptor), typeof(UITypeEditor)));
            Assert.IsType<ServerClassEditor>(TypeDescriptor.GetProperties(typeof(OpcServerDialog))["ServerClass"].GetEditor(typeof(UITypeEditor)));
            Assert.IsType<OpcElementTypeEditor>(TypeDescriptor.GetEditor(typeof(OpcElementType), typeof(UITypeEditor)));
        }

        [Fact]
        public void PropertyDescriptorShownInAGridReadsBackAsTheSameProperty()
        {
            // A property grid shows the descriptor through its converter and takes the edited text back the same way.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(DAPropertyDescriptor));
            var descriptor = new DAPropertyDescriptor(new DAPropertyId(DAPropertyIds.HighEU));
            var readBack = (DAPropertyDescriptor) converter.ConvertFromString(converter.ConvertToString(descriptor));
            Assert.Equal(descriptor.PropertyId, readBack.PropertyId);
        }

        [Fact]
        public void NonZeroMillisecondsEditorShowsThePeriodAndKeepsItAboveZero()
        {
            var parameters = new EasyEngineParameters { AutoAdjustmentPeriod = 90000 };
            var host = new DropDownEditorHost(parameters, "AutoAdjustmentPeriod", control =>
            {
                // Hours, minutes, seconds, milliseconds: 1 min 30 s; the user clears them all.
                var upDowns = FormControls.AllControls(control).OfType<NumericUpDown>().ToList();
                Assert.Equal(new[] { 0m, 1m, 30m, 0m }, upDowns.Select(upDown => upDown.Value).ToArray());
                foreach (var upDown in upDowns)
                    upDown.Value = 0;
            });
            Assert.Equal(1, host.Edit(new OpcNonZeroMillisecondsInt32Editor()));
        }
    }
}
