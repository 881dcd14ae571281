using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Design;

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Editor for positive millisecond periods of EasyOPC Classic, held as <see cref="int"/> values; the editor
    /// that the classic parameter classes name in their [Editor] strings.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonZero")]
    public class OpcNonZeroMillisecondsInt32Editor : NonZeroMillisecondsInt32Editor
    {
    }
}
