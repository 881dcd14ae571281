using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Components;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.LiveBinding;
using BriviNex.EasyOpc.DataAccess.LiveMapping;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using Xunit;

#pragma warning disable 618 // DAItemBinding is marked obsolete.

namespace BriviNex.Tests.ClassicExtensions
{
    public class DABindingTests
    {
        // As program 001's OldLiveBindingForm sets up its item bindings.
        private static DAItemBinding BindText(DABinder binder, TextBox textBox)
        {
            var binding = (DAItemBinding) binder.CreateBinding(typeof(DAItemBinding));
            binding.ServerDescriptor = Kit.Server;
            binding.ItemDescriptor = new DAItemDescriptor("Simulation.ReadOnly_I4");
            binding.ValueTarget = new ValueTarget(textBox, "Text", null);
            binder.Bind(binding);
            return binding;
        }

        [Fact]
        public void ConverterMadeAsTheFormMakesItScalesTheValue()
        {
            // As OldLiveBindingForm makes linearConverter1: in the form's container, with only Y2 set.
            using (var components = new Container())
            {
                var converter = new LinearConverter(components) { Y2 = 1000D };
                Assert.Equal(50D, converter.Convert(5, null, CultureInfo.InvariantCulture));
            }
        }

        [Fact]
        public void BindingMovesTheItemsValueIntoAControlProperty()
        {
            using (var client = new EasyDAClient())
            using (var binder = new DABinder { Client = client })
            using (var textBox = new TextBox())
            {
                DAItemBinding binding = BindText(binder, textBox);
                // Online without the automatic subscribe (which the licence check refuses): the binding links its mapping.
                binder.DefaultBindingGroup.AutoSubscribe = false;
                binder.Online = true;

                // Behind the check, as the binder's read does: the item's result to the binding's mapping.
                var mapping = (DAClientItemMapping) binding.CurrentMapping;
                DAClientItemSource source = mapping.MappingSource;
                mapping.SetResult(client.ReadMultipleItems(new[]
                {
                    new DAReadItemArguments(source.ServerDescriptor, source.ItemDescriptor, source.ReadParameters),
                })[0]);

                Assert.Equal("42", textBox.Text);
            }
        }

        [Fact]
        public void GoingOnlineIsRefusedWithoutALicence()
        {
            // Not disposed: the refused subscribe leaves the mapping marked subscribed, so going offline asks for the
            // licence again.
            var binder = new DABinder();
            using (var textBox = new TextBox())
            {
                BindText(binder, textBox);
                Assert.Throws<LicenseException>(() => binder.Online = true);
            }
        }
    }
}
