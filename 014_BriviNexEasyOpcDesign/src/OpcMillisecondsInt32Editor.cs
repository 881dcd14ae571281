using BriviNex.BaseLib.Design;

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Editor for millisecond periods of EasyOPC Classic, held as <see cref="int"/> values; the editor that the
    /// classic parameter classes name in their [Editor] strings.
    /// </summary>
    public class OpcMillisecondsInt32Editor : MillisecondsInt32Editor
    {
    }
}
