using System.Linq;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Browsing;
using Xunit;

namespace BriviNex.Tests.BaseLib
{
    public class BrowsePathTests
    {
        [Fact]
        public void ParsesAndFormatsBack()
        {
            BrowsePath path = BrowsePath.Parse("/Demo/Ramp");
            Assert.Equal(new[] { "Demo", "Ramp" }, path.BrowseNames.Cast<string>().ToArray());
            Assert.Equal("/Demo/Ramp", path.ToString());
        }

        [Fact]
        public void EscapesSeparatorsInBrowseNames()
        {
            var path = new BrowsePath("Prog.Id", "x/y");
            Assert.Equal("/Prog&.Id/x&/y", path.ToString());
            Assert.Equal(path, BrowsePath.Parse(path.ToString()));
        }

        [Fact]
        public void ResolvesRelativePathAgainstBase()
        {
            Assert.Equal("/A/C", BrowsePath.Parse(BrowsePath.Parse("/A/B"), "../C").ToString());
        }

        [Theory]
        [InlineData("/a/../..")]   // above the root
        [InlineData("/a&")]        // bad escape sequence
        [InlineData("a/b")]        // relative, with no base path
        public void MalformedTextGivesAnErrorAndNoPath(string text)
        {
            BrowsePath path;
            IStringParsingError error = BrowsePath.TryParse(text, out path);
            Assert.NotNull(error);
            Assert.Null(path);
        }
    }
}
