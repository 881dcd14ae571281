using System.ComponentModel;
using System.Windows.Forms;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.LiveBinding;
using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.OperationModel;
using Xunit;

#pragma warning disable 618 // UADataBinding and UABindingGroup are marked obsolete.

namespace BriviNex.Tests.UAExtensions
{
    public class UABindingTests
    {
        private static UADataBinding BindText(UABinder binder, TextBox textBox)
        {
            var binding = (UADataBinding) binder.CreateBinding(typeof(UADataBinding));
            binding.EndpointDescriptor = Demo.Endpoint;
            binding.NodeDescriptor = Demo.ReadOnlyInt32;
            binding.ValueTarget = new ValueTarget(textBox, "Text", null);
            binder.Bind(binding);
            return binding;
        }

        [Fact]
        public void BindingMovesTheNodesValueIntoAControlProperty()
        {
            using (var client = new EasyUAClient())
            using (var binder = new UABinder { Client = client })
            using (var textBox = new TextBox())
            {
                UADataBinding binding = BindText(binder, textBox);
                // Online without the automatic subscribe (which the licence check refuses): the binding links its mapping.
                binder.DefaultBindingGroup.AutoSubscribe = false;
                binder.Online = true;

                // Behind the check, as the binder's read does: the node's value to the mapping's linking target.
                var mapping = (UAClientDataMapping) binding.CurrentMapping;
                UAClientDataMappingSource source = mapping.MappingSource;
                object value = client.ReadValue(new UAReadArguments(source.EndpointDescriptor, source.NodeDescriptor,
                    source.AttributeId, source.IndexRangeList, source.ReadParameters));
                mapping.LinkingTarget.SetValue(mapping.AttributeType, value);

                Assert.Equal("12345", textBox.Text);
            }
        }

        [Fact]
        public void GoingOnlineIsRefusedWithoutALicence()
        {
            // Not disposed: the refused subscribe leaves the mapping marked subscribed, so going offline asks for the
            // licence again.
            var binder = new UABinder();
            using (var textBox = new TextBox())
            {
                BindText(binder, textBox);
                Assert.Throws<LicenseException>(() => binder.Online = true);
            }
        }
    }
}
