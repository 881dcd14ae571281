using System.Linq;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Extensions;
using BriviNex.EasyOpc.UA.Graphs;
using Xunit;

namespace BriviNex.Tests.UAExtensions
{
    public class TraverseNodeTreeTests
    {
        [Fact]
        public void TraversalListsTheNodesBelowAFolder()
        {
            using (var client = new EasyUAClient())
            {
                UATreePosition[] positions = client.TraverseNodeTree(Demo.Endpoint, new UANodeDescriptor("nsu=http://test.org/UA/Demo/;s=Demo")).ToArray();
                UATreePosition int32 = positions.Single(position => position.DisplayName == "ReadOnlyInt32");
                Assert.Equal("Static", int32.Parent.DisplayName);
                Assert.Contains(positions, position => position.DisplayName == "Ramp" && position.Parent.DisplayName == "Dynamic");
            }
        }

        [Fact]
        public void UnreachableServerFails()
        {
            using (var client = new EasyUAClient())
                Assert.Throws<UAException>(() => client.TraverseNodeTree(new UAEndpointDescriptor("http://localhost:4840"), Demo.Node("Static")).ToList());
        }
    }
}
