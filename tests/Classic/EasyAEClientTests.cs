using System;
using System.Linq;
using System.Threading;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents;
using Xunit;

namespace BriviNex.Tests.Classic
{
    // Through EasyAEClient, its Native client and the stand-in raw engine's simulated AE server.
    public class EasyAEClientTests
    {
        private static readonly ServerDescriptor Server = new ServerDescriptor("opcae:BriviNex.KitEventServer.2");

        [Fact]
        public void BrowsesAreas()
        {
            using (var client = new EasyAEClient())
            {
                var areas = client.BrowseNodes(Server, new AENodeDescriptor(""), new AEBrowseParameters(AEBrowseFilter.Area));
                Assert.NotEmpty(areas);
            }
        }

        [Fact]
        public void SubscribedConditionIsNotifiedAndCanBeAcknowledged()
        {
            using (var client = new EasyAEClient())
            using (var toAcknowledge = new ManualResetEvent(false))
            using (var acknowledged = new ManualResetEvent(false))
            {
                AEEvent active = null;
                client.Notification += (sender, e) =>
                {
                    if (e.Event == null)
                        return;
                    if (e.Event.Acknowledged && e.Event.ActorId == "tester")
                        acknowledged.Set();
                    else if (active == null && e.Event.AcknowledgeRequired && !e.Event.Acknowledged)
                    {
                        active = e.Event;
                        toAcknowledge.Set();
                    }
                };
                client.SubscribeEvents(Server, new AESubscriptionParameters(), true, null, null);
                Assert.True(toAcknowledge.WaitOne(TimeSpan.FromSeconds(10)));
                client.AcknowledgeCondition(Server, new AENodeDescriptor(active.QualifiedSourceName), active.ConditionName,
                    active.ActiveTime, active.Cookie, "tester", "seen");
                Assert.True(acknowledged.WaitOne(TimeSpan.FromSeconds(10)));
                client.UnsubscribeAllEvents();
            }
        }
    }
}
