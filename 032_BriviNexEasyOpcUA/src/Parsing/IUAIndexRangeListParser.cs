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
    // INTERFACE: IUAIndexRangeListParser
    [ComVisible(false)]
    [ContractClass(typeof(IUAIndexRangeListParserContract))]
    public interface IUAIndexRangeListParser
    {
        // ------------------------------------------------------------------
        //   Utility methods
        // ------------------------------------------------------------------

        [Description("Converts the string representation of an index range list to equivalent index range list object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        IStringParsingError TryParse([NotNull] string input, [CanBeNull] out UAIndexRangeList resultList);
    }
}
