using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    // ==================================================================
    // INTERFACE: IUANodeIdParser
    [ComVisible(false)]
    [ContractClass(typeof(IUANodeIdParserContract))]
    public interface IUANodeIdParser
    {
        // ------------------------------------------------------------------
        //   Utility methods
        // ------------------------------------------------------------------

        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [Description("Converts the string representation of an OPC-UA node Id to equivalent node Id object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        IStringParsingError TryParse([NotNull] string s, [CanBeNull] out UANodeId nodeId);
    }
}
