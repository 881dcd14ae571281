using System;
using System.Linq;
using System.Threading;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using Xunit;

namespace BriviNex.Tests.Classic
{
    // Through EasyDAClient, its Native client and the stand-in raw engine's simulated DA server.
    public class EasyDAClientTests
    {
        private static readonly ServerDescriptor Server = new ServerDescriptor("opcda:BriviNex.KitServer.2");

        [Fact]
        public void ReadsAnItem()
        {
            using (var client = new EasyDAClient())
            {
                DAVtq vtq = client.ReadItem(Server, new DAItemDescriptor("Demo.Ramp"), new DAReadParameters());
                Assert.True(vtq.Quality.IsGood);
                Assert.IsType<double>(vtq.Value);
            }
        }

        [Fact]
        public void WrittenValueReadsBack()
        {
            using (var client = new EasyDAClient())
            {
                client.WriteItemValue(Server, new DAItemDescriptor("Simulation.Register_I4"), 4321);
                object value = client.ReadItemValue(Server, new DAItemDescriptor("Simulation.Register_I4"), new DAReadParameters(DADataSource.Device));
                Assert.Equal(4321, value);
            }
        }

        [Fact]
        public void UnknownItemIdFails()
        {
            using (var client = new EasyDAClient())
            {
                var results = client.ReadMultipleItems(new[]
                {
                    new DAReadItemArguments(Server, new DAItemDescriptor("Simulation.NoSuchItem"), new DAReadParameters()),
                });
                Assert.NotNull(results[0].Exception);
                Assert.Equal(unchecked((int)0xC0040007), results[0].ErrorCode);
            }
        }

        [Fact]
        public void BrowsesNodesAndGetsAPropertyValue()
        {
            using (var client = new EasyDAClient())
            {
                var roots = client.BrowseNodes(Server, new DANodeDescriptor(""), new DABrowseParameters());
                Assert.Contains(roots, node => node.Name == "Simulation" && node.IsBranch);
                object dataType = client.GetPropertyValue(Server, new DANodeDescriptor("Simulation.Register_I4"), new DAPropertyId(DAPropertyIds.DataType));
                Assert.Equal(3, Convert.ToInt32(dataType)); // VT_I4
            }
        }

        [Fact]
        public void SubscribedItemReportsChanges()
        {
            using (var client = new EasyDAClient())
            using (var changed = new CountdownEvent(2))
            {
                object state = null;
                client.ItemChanged += (sender, e) =>
                {
                    if (e.Exception == null && !changed.IsSet)
                    {
                        state = e.State;
                        changed.Signal();
                    }
                };
                int[] handles = client.SubscribeMultipleItems(new[]
                {
                    new EasyDAItemSubscriptionArguments(Server, new DAItemDescriptor("Demo.Ramp"), new DAGroupParameters(100, 0f), "ramp"),
                });
                Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("ramp", state);
                client.UnsubscribeMultipleItems(handles);
            }
        }
    }
}
