using System;
using System.Linq;
using System.Threading;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;
using BriviNex.EasyOpc.UA.OperationModel;
using Xunit;

namespace BriviNex.Tests.UA
{
    // Through EasyUAClient and its engine, on the stand-in stack's simulated server.
    public class EasyUAClientTests
    {
        private static readonly UAEndpointDescriptor Endpoint = "opc.tcp://localhost:4840";
        private const string Demo = "nsu=http://test.org/UA/Demo/;s=Demo.";

        [Fact]
        public void BrowsesObjectsAndVariables()
        {
            using (var client = new EasyUAClient())
            {
                Assert.Contains(client.BrowseObjects(Endpoint, UAObjectIds.ObjectsFolder), element => element.DisplayName == "Demo");
                Assert.Contains(client.BrowseDataVariables(Endpoint, Demo + "Static"), element => element.DisplayName == "Double");
            }
        }

        [Fact]
        public void WrittenValueReadsBack()
        {
            using (var client = new EasyUAClient())
            {
                client.WriteValue(new UAWriteValueArguments(Endpoint, Demo + "Static.Int32", 1234, TypeCode.Int32));
                Assert.Equal(1234, client.ReadValue(new UAReadArguments(Endpoint, Demo + "Static.Int32")));
            }
        }

        [Fact]
        public void ReadOfAnUnknownNodeFails()
        {
            using (var client = new EasyUAClient())
            {
                Assert.Throws<UAException>(() => client.ReadValue(new UAReadArguments(Endpoint, Demo + "NoSuchNode")));
                UAAttributeDataResult[] results = client.ReadMultiple(new[]
                {
                    new UAReadArguments(Endpoint, Demo + "Static.Double"),
                    new UAReadArguments(Endpoint, Demo + "NoSuchNode"),
                });
                Assert.True(results[0].Succeeded);
                Assert.True(!results[1].Succeeded || results[1].AttributeData.HasBadStatus);
            }
        }

        [Fact]
        public void ServerIsDiscoveredAndReadUnderThisMachinesHostName()
        {
            using (var client = new EasyUAClient())
            {
                UAApplicationElement server = client.DiscoverServers(System.Net.Dns.GetHostName()).Single();
                Assert.Contains(System.Net.Dns.GetHostName(), server.DiscoveryUriString, StringComparison.OrdinalIgnoreCase);
                Assert.True(client.ReadValue(new UAReadArguments(server, Demo + "Static.Double")) is double);
            }
        }

        [Fact]
        public void ReadFromAnEndpointThatIsNotLoopbackFails()
        {
            // The stand-in answers loopback opc.tcp endpoints only; others fail as unreachable servers do.
            using (var client = new EasyUAClient())
                Assert.Throws<UAException>(() => client.ReadValue(new UAReadArguments("opc.tcp://unreachable.invalid:4840", Demo + "Static.Double")));
        }

        [Fact]
        public void SubscribedItemReportsChangesUntilUnsubscribed()
        {
            using (var client = new EasyUAClient())
            using (var changed = new CountdownEvent(2))
            {
                object state = null;
                client.MonitoredItemChanged += (sender, e) =>
                {
                    if (e.Exception == null && !changed.IsSet)
                    {
                        state = e.Arguments.State;
                        changed.Signal();
                    }
                };
                int handle = client.SubscribeMonitoredItem(new EasyUAMonitoredItemArguments("ramp", Endpoint, Demo + "Dynamic.Ramp", 100));
                Assert.True(changed.Wait(TimeSpan.FromSeconds(15)));
                Assert.Equal("ramp", state);
                client.UnsubscribeMonitoredItem(handle);
            }
        }
    
        [Fact]
        public void SubscriptionToAnEndpointThatIsNotLoopbackReportsTheFailure()
        {
            using (var client = new EasyUAClient())
            using (var failed = new ManualResetEvent(false))
            {
                Exception exception = null;
                client.MonitoredItemChanged += (sender, e) =>
                {
                    if (e.Exception != null && exception == null)
                    {
                        exception = e.Exception;
                        failed.Set();
                    }
                };
                int handle = client.SubscribeMonitoredItem(new EasyUAMonitoredItemArguments(null, "opc.tcp://unreachable.invalid:4840", Demo + "Dynamic.Ramp", 100));
                Assert.True(failed.WaitOne(TimeSpan.FromSeconds(15)));
                Assert.IsType<UAException>(exception);
                client.UnsubscribeMonitoredItem(handle);
            }
        }
    }
}
