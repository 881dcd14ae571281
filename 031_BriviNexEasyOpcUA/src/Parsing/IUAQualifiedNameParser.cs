using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Provides parsing of strings to a qualified name.
    /// </summary>
    [ComVisible(false)]
    public interface IUAQualifiedNameParser
    {
        /// <summary>
        ///   Converts the string representation of a qualified name to equivalent qualified name object.
        ///   No exception is thrown if the conversion fails.
        /// </summary>
        /// <param name="s">
        ///   String representation of a qualified name, in format described in
        ///   <see cref="BriviNex.EasyOpc.UA.AddressSpace.UAQualifiedName.FormatString()"/>.
        /// </param>
        /// <param name="qualifiedName">
        ///   When the operation returns, contains the qualified name object that represents
        ///   the string passed in as a parameter.
        /// </param>
        /// <returns>
        ///   An object that indicates the error condition, or <c>null</c> if the operation succeeded.
        /// </returns>
        [Description("Converts the string representation of a qualified name to equivalent qualified name object. A return value indicates whether the conversion succeeded.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CanBeNull]
        IStringParsingError TryParse([NotNull] string s, [CanBeNull] out UAQualifiedName qualifiedName);
    }
}
