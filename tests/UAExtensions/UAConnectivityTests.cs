using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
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
        public void SubscriptionTakenBackWhileFrozenIsNeverMade()
        {
            // Behind the check: a subscriber frozen, as a binder freezes it to make its changes together.
            using (var client = new EasyUAClient())
            {
                var subscriber = new UAPointSubscriber(client);
                int changes = 0;
                subscriber.PointChanged += (sender, e) => Interlocked.Increment(ref changes);
                subscriber.Freeze();
                int handle = subscriber.Subscribe(null, new UAAttributePoint(Demo.Endpoint, Demo.ReadOnlyInt32),
                    new UAAttributePointSubscribeParameters(new UAMonitoringParameters(100)), new UAAttributePointSubscribeArguments());
                subscriber.Unsubscribe(handle);
                subscriber.Thaw();
                Thread.Sleep(1000);
                Assert.Equal(0, changes);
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
