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
    // INTERFACE: IUAQualifiedNameParser
    [ComVisible(false)]
    [ContractClass(typeof(IUAQualifiedNameParserContract))]
    public interface IUAQualifiedNameParser
    {
        // ------------------------------------------------------------------
        //   Utility methods
        // ------------------------------------------------------------------

        [Description("Converts the string representation of a qualified name to equivalent qualified name object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        IStringParsingError TryParse([NotNull] string s, [CanBeNull] out UAQualifiedName qualifiedName);
    }
}
