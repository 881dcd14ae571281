using System.ComponentModel;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Modelling;
using Xunit;

namespace BriviNex.Tests.UAExtensions
{
    public class UAModelClientTests
    {
        [Fact]
        public void ServerModelGivesANodeOfTheNodesTypeAndDataType()
        {
            UAModelClient modelClient = UAModelClient.CreateWithServerModel();
            object node = modelClient.GetNode(Demo.Endpoint, Demo.Node("Static.Double"));
            Assert.IsType<UABaseDataVariableNode<double, double>>(node);
        }

        [Fact]
        public void ReadNodeIsRefusedWithoutALicence()
        {
            UAModelClient modelClient = UAModelClient.CreateWithServerModel();
            object node = modelClient.GetNode(Demo.Endpoint, Demo.ReadOnlyInt32);
            Assert.Throws<LicenseException>(() => modelClient.ReadNode(node));
        }
    }
}
