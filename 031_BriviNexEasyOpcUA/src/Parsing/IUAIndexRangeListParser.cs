using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Provides UA-specific parsing of a string to an index range list.
    /// </summary>
    [ComVisible(false)]
    public interface IUAIndexRangeListParser
    {
        /// <summary>
        ///   Converts the string representation of an index range list to equivalent index range list
        ///   object.
        ///   A return value indicates whether the operation succeeded or not.
        /// </summary>
        /// <param name="input">
        ///   String representation of an index range list.
        /// </param>
        /// <param name="resultList">
        ///   When the operation returns, contains an index range list object that represents
        ///   the string passed in as a parameter.
        /// </param>
        /// <returns>
        ///   A class that indicates error condition (if the object is not <c>null</c>).
        /// </returns>
        [Description("Converts the string representation of an index range list to equivalent index range list object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CanBeNull]
        IStringParsingError TryParse([NotNull] string input, [CanBeNull] out UAIndexRangeList resultList);
    }
}
