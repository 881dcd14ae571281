using System;
using BriviNex.BaseLib.OperationModel;
using Xunit;

namespace BriviNex.Tests.BaseLib
{
    public class OperationResultTests
    {
        [Fact]
        public void FailureShowsItsCodeAndTheFirstLineOfItsMessage()
        {
            var result = new OperationResult(null, new InvalidOperationException("boom\nsecond line"), -5);
            Assert.False(result.Succeeded);
            Assert.StartsWith("*** Failure -5 (0xFFFFFFFB): boom", result.ToString());
            Assert.DoesNotContain("second line", result.ToString());
        }

        [Fact]
        public void ValueResultSucceedsWithItsValue()
        {
            var result = new ValueResult("state", 42);
            Assert.True(result.Succeeded);
            Assert.Equal("Success; 42", result.ToString());
        }

        [Fact]
        public void ExceptionWithASuccessCodeIsRefused()
        {
            Assert.Throws<ArgumentException>(() => new OperationResult(null, new InvalidOperationException(), 5));
        }
    }
}
