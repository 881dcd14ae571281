using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.Extensions;
using Xunit;

namespace BriviNex.Tests.ClassicExtensions
{
    public class EasyDAClientExtensionTests
    {
        [Fact]
        public void TypedWriteReadsBackInTheRequestedType()
        {
            using (var client = new EasyDAClient())
            {
                var register = new DAItemDescriptor("Simulation.Register_R4");
                client.WriteItemValue<float>(Kit.Server, register, 2.5f);

                // The server converts to the type asked by T: a string, and a VTQ typed as double.
                Assert.Equal("2.5", client.ReadItemValue<string>(Kit.Server, register));
                Assert.Equal(2.5, client.ReadItem<double>(Kit.Server, register).TypedValue);
            }
        }
    }
}
