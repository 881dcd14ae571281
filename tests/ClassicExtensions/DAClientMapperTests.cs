using System.ComponentModel;
using System.Linq;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpc.DataAccess.LiveMapping;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using Xunit;

namespace BriviNex.Tests.ClassicExtensions
{
    public class DAClientMapperTests
    {
        public class MappedObject
        {
            [DAItem]
            public int Value { get; set; }

            [DAItem(Kind = DAItemMappingKind.Quality)]
            public DAQuality Quality { get; set; }
        }

        // The mapper takes the server and the item of the members from its mapping context.
        private static DAClientMapper NewMapper(EasyDAClient client)
        {
            return new DAClientMapper(client, DAMapper.DefaultMappingProvider,
                new DAMappingContext { ServerDescriptor = Kit.Server, NodeDescriptor = new DANodeDescriptor("Simulation.ReadOnly_I4") });
        }

        [Fact]
        public void MappedMembersReceiveTheItemsValueAndQuality()
        {
            using (var client = new EasyDAClient())
            using (DAClientMapper mapper = NewMapper(client))
            {
                var target = new MappedObject();
                mapper.Map(target);

                // The two members of one item share one source, read once.
                DAClientItemMapping[] mappings = mapper.Mappings.OfType<DAClientItemMapping>().ToArray();
                Assert.Equal(2, mappings.Length);
                DAClientItemSource source = mappings[0].MappingSource;
                Assert.Same(source, mappings[1].MappingSource);

                // Behind the licence check, as the mapper's read does: one read per source, the result to its mappings.
                DAVtqResult result = client.ReadMultipleItems(new[]
                {
                    new DAReadItemArguments(source.ServerDescriptor, source.ItemDescriptor, source.ReadParameters),
                })[0];
                foreach (DAClientItemMapping mapping in mappings)
                    mapping.SetResult(result);

                Assert.Equal(42, target.Value);
                Assert.True(target.Quality.IsGood);
            }
        }

        [Fact]
        public void ReadIsRefusedWithoutALicence()
        {
            using (DAClientMapper mapper = NewMapper(new EasyDAClient()))
            {
                mapper.Map(new MappedObject());
                Assert.Throws<LicenseException>(() => mapper.Read());
            }
        }
    }
}
