using System;
using BriviNex.BaseLib.Browsing;
using Xunit;

namespace BriviNex.Tests.BaseLib
{
    public class PreconditionTests
    {
        [Fact]
        public void BrowsePathFromNullStringThrowsArgumentNullException()
        {
            // Through the shared Contract shim: Requires<ArgumentNullException> must throw, not abort the process.
            var exception = Assert.Throws<ArgumentNullException>(() => new BrowsePath((string)null));
            Assert.Equal("value", exception.ParamName);
        }
    }
}
