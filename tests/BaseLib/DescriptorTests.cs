using BriviNex.BaseLib;
using Xunit;

namespace BriviNex.Tests.BaseLib
{
    public class DescriptorTests
    {
        [Fact]
        public void ObjectDescriptorSplitsItsUrlAndFormatsBack()
        {
            var descriptor = new ObjectDescriptor("opcda://machine/Prog.Id.1");
            Assert.Equal("machine", descriptor.MachineName);
            Assert.Equal("Prog.Id.1", descriptor.ServerClass);
            Assert.Equal("opcda://machine/Prog.Id.1", descriptor.ToString());
        }

        [Fact]
        public void ObjectDescriptorBuildsItsUrlFromParts()
        {
            Assert.Equal("dcom://machine3/Kit.Server.2", new ObjectDescriptor("machine3", "Kit.Server.2").UrlString);
        }

        [Fact]
        public void EmptyClsidStringClearsTheClsid()
        {
            var descriptor = new ObjectDescriptor { Clsid = new System.Guid("0c678470-8b0b-4fdd-9e6e-3f1b0e2b7e31") };
            descriptor.ClsidString = "";
            Assert.Equal(System.Guid.Empty, descriptor.Clsid);
        }

        [Fact]
        public void EndpointDescriptorSplitsItsUrl()
        {
            var descriptor = new EndpointDescriptor("opc.tcp://localhost:4840/x");
            Assert.Equal("localhost", descriptor.Host);
            Assert.Equal(4840, descriptor.Port);
        }
    }
}
