using BriviNex.BaseLib;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Parsing;
using Xunit;

namespace BriviNex.Tests.UA
{
    public class ParsingTests
    {
        [Theory]
        [InlineData("nsu=http://x;s=abc")]
        [InlineData("ns=2;i=5")]
        public void NodeIdParsesAndFormatsBack(string text)
        {
            Assert.Equal(text, new UANodeId(text).ToString());
        }

        [Fact]
        public void RegisterServerEncodingIdsAreTheStacksOwn()
        {
            Assert.Equal(System.Convert.ToInt64(Opc.Ua.ObjectIds.RegisteredServer_Encoding_DefaultBinary.Identifier),
                UAObjectIds.RegisteredServer_Encoding_DefaultBinary.NumericIdentifier);
            Assert.Equal(System.Convert.ToInt64(Opc.Ua.ObjectIds.RegisterServerRequest_Encoding_DefaultBinary.Identifier),
                UAObjectIds.RegisterServerRequest_Encoding_DefaultBinary.NumericIdentifier);
            Assert.Equal(System.Convert.ToInt64(Opc.Ua.ObjectIds.RegisterServerResponse_Encoding_DefaultBinary.Identifier),
                UAObjectIds.RegisterServerResponse_Encoding_DefaultBinary.NumericIdentifier);
        }

        [Fact]
        public void MalformedNodeIdGivesAnError()
        {
            UANodeId nodeId;
            IStringParsingError error = UANodeId.TryParse("ns=x;q=1", null, out nodeId);
            Assert.NotNull(error);
        }

        [Fact]
        public void BrowsePathParsesAndFormatsBack()
        {
            UABrowsePath path = UABrowsePath.Parse("[ObjectsFolder]/Demo/Static/Int32", "http://test.org/UA/Demo/");
            Assert.Equal(3, path.Elements.Count);
            Assert.Equal(path, UABrowsePath.Parse(path.ToString(), "http://test.org/UA/Demo/"));
        }

        [Fact]
        public void UnclosedStartingNodeGivesAnError()
        {
            UABrowsePath path;
            Assert.NotNull(UABrowsePath.TryParse("[ObjectsFolder/Demo", null, out path));
        }

        [Fact]
        public void IndexRangeListParsesRangesAndIndexes()
        {
            UAIndexRangeList list;
            Assert.Null(UAIndexRangeList.TryParse("1:3,2", out list));
            Assert.Equal(2, list.Count);
            Assert.Equal("[1:3, 2]", list.ToString());
        }

        [Fact]
        public void MalformedQualifiedNameLeavesTheNameAsItWas()
        {
            var qualifiedName = new UAQualifiedName("http://x", "abc");
            Assert.Throws<UAQualifiedNameFormatException>(() => qualifiedName.ExpandedText = "i=5");
            Assert.Equal("http://x", qualifiedName.NamespaceUriString);
            Assert.Equal("abc", qualifiedName.Name);
        }

        [Fact]
        public void MalformedIndexRangeListGivesAnError()
        {
            UAIndexRangeList list;
            Assert.NotNull(UAIndexRangeList.TryParse("3:1,x", out list));
        }
    }
}
