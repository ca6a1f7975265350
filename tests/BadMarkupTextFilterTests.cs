using Alvivex.Beebox.Extensibility;
using Xunit;

namespace Alvivex.Beebox.Extensions.Samples.BadMarkupFilterPackage.Tests
{
    public class BadMarkupTextFilterTests
    {
        [Theory]
        [InlineData("plain", "simple", false)]
        [InlineData("plain", null, false)]
        [InlineData("\u0001b\u0002x", "x", true)]
        [InlineData("x", "\u0001b\u0002x", true)]
        [InlineData("\u0001b\u0002x", null, true)]
        [InlineData("\u0001a\u0002\u0001b\u0002", "\u0001b\u0002\u0001a\u0002", false)]
        [InlineData("\u0001a\u0002\u0001a\u0002", "\u0001a\u0002", true)]
        [InlineData("\u0001a\u0002", "\u0001i\u0002", true)]
        [InlineData("\u0001a\u0002 \u0001b", "\u0001a\u0002", false)]
        public void IsMatch_FindsMarkupDisagreement(string source, string target, bool expected)
        {
            // The target may be null, as in the second and fifth rows, so that case is tested too.
            var segment = new Segment { Source = source, Target = target };

            // Uses a new filter for each case and null configuration, the same way the example
            // program calls it.
            Assert.Equal(expected, new BadMarkupTextFilter().IsMatch(segment, null));
        }
    }
}
