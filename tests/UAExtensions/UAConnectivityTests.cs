using System.ComponentModel;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Connectivity;
using Xunit;

namespace BriviNex.Tests.UAExtensions
{
    public class UAConnectivityTests
    {
        [Fact]
        public void PointReaderReadsAPoint()
        {
            // Behind the check: the reader that UAConnectivity.CreateReader makes over its licensed client.
            using (var client = new EasyUAClient())
            {
                var arguments = new UAAttributePointReadArguments();
                new UAPointReader(client).Read(new UAAttributePoint(Demo.Endpoint, Demo.ReadOnlyInt32),
                    new UAAttributePointReadParameters(), arguments);
                Assert.Null(arguments.Exception);
                Assert.Equal(12345, arguments.AttributeData.Value);
            }
        }

        [Fact]
        public void ReaderIsRefusedWithoutALicence()
        {
            using (var connectivity = new UAConnectivity())
                Assert.Throws<LicenseException>(() => connectivity.CreateReader());
        }
    }
}
