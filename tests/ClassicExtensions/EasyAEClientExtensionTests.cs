using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;
using Xunit;

namespace BriviNex.Tests.ClassicExtensions
{
    public class EasyAEClientExtensionTests
    {
        private static readonly ServerDescriptor EventServer = new ServerDescriptor("opcae:BriviNex.KitEventServer.2");

        [Fact]
        public void FindsAConditionOnlyInItsCategory()
        {
            using (var client = new EasyAEClient())
            {
                // The simulated AE server's "Level" category (1) holds the "Level" condition; "Deviation" (2) does not.
                AEConditionElement condition;
                Assert.True(client.FindEventCondition(EventServer, 1, "Level", out condition));
                Assert.Equal("Level", condition.Name);
                Assert.False(client.FindEventCondition(EventServer, 2, "Level", out condition));
                Assert.Null(condition);
            }
        }
    }
}
