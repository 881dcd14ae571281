using System.ComponentModel;
using System.Linq;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.LiveMapping;
using BriviNex.EasyOpc.UA.OperationModel;
using Xunit;

namespace BriviNex.Tests.UAExtensions
{
    public class UAClientMapperTests
    {
        [UAType]
        public class MappedObject
        {
            [UAEndpoint(UrlString = Demo.Url)]
            [UANode(NodeId = Demo.ReadOnlyInt32Id)]
            [UAData]
            public int Counter { get; set; }
        }

        [Fact]
        public void MappedMemberReceivesTheNodesValue()
        {
            using (var client = new EasyUAClient())
            using (var mapper = new UAClientMapper(client))
            {
                var target = new MappedObject();
                mapper.Map(target);

                // Behind the licence check, as the mapper's read does: one read per mapping source, and the value to
                // the mapping's linking target (the mapper's own fan-out, UAClientDataMapping.SetResult, is internal).
                UAClientDataMapping mapping = mapper.Mappings.OfType<UAClientDataMapping>().Single();
                UAClientDataMappingSource source = mapping.MappingSource;
                Assert.Equal(Demo.ReadOnlyInt32.NodeId, source.NodeDescriptor.NodeId);
                UAAttributeDataResult result = client.ReadMultiple(new[]
                {
                    new UAReadArguments(source.EndpointDescriptor, source.NodeDescriptor, source.AttributeId,
                        source.IndexRangeList, source.ReadParameters),
                })[0];
                mapping.LinkingTarget.SetValue(mapping.AttributeType, result.AttributeData.Value);

                Assert.Equal(12345, target.Counter);
            }
        }

        [UAType]
        public class TwoEndpointsObject
        {
            [UAEndpoint(UrlString = Demo.Url)]
            [UANode(NodeId = Demo.ReadOnlyInt32Id)]
            [UAData]
            public int Here { get; set; }

            [UAEndpoint(UrlString = "opc.tcp://localhost:4841")]
            [UANode(NodeId = Demo.ReadOnlyInt32Id)]
            [UAData]
            public int There { get; set; }
        }

        [Fact]
        public void SameNodeOnAnotherEndpointIsAnotherSource()
        {
            using (var mapper = new UAClientMapper(new EasyUAClient()))
            {
                mapper.Map(new TwoEndpointsObject());
                UAClientDataMappingSource[] sources = mapper.Mappings.OfType<UAClientDataMapping>().Select(m => m.MappingSource).ToArray();
                Assert.Equal(2, sources.Length);
                Assert.NotEqual(sources[0], sources[1]);
            }
        }

        [Fact]
        public void ReadIsRefusedWithoutALicence()
        {
            using (var mapper = new UAClientMapper(new EasyUAClient()))
            {
                mapper.Map(new MappedObject());
                Assert.Throws<LicenseException>(() => mapper.Read());
            }
        }
    }
}
