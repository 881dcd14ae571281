using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Provides parsing of strings to OPC-UA node IDs.
    /// </summary>
    [ComVisible(false)]
    public interface IUANodeIdParser
    {
        /// <summary>
        ///   Converts the string representation of an OPC-UA node Id to equivalent node Id object.
        ///   No exception is thrown if the conversion fails.
        /// </summary>
        /// <param name="s">
        ///   String representation of an OPC-UA node Id, in format described in
        ///   <see cref="BriviNex.EasyOpc.UA.AddressSpace.UANodeId.FormatString()"/>.
        /// </param>
        /// <param name="nodeId">
        ///   When the operation returns, contains the node ID object that represents
        ///   the string passed in as a parameter.
        /// </param>
        /// <returns>
        ///   An object that indicates the error condition, or <c>null</c> if the operation succeeded.
        /// </returns>
        [Description("Converts the string representation of an OPC-UA node Id to equivalent node Id object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CanBeNull]
        IStringParsingError TryParse([NotNull] string s, [CanBeNull] out UANodeId nodeId);
    }
}
