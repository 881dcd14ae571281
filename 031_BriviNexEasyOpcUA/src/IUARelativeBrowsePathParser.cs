using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents an object that can parse relative browse paths (as specified in UA Part 4, Appendix A).
    /// </summary>
    internal interface IUARelativeBrowsePathParser
    {
        /// <summary>
        /// Attempts to parse the supplied relative browse path.
        /// </summary>
        /// <param name="value">
        /// The value to parse.
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// Namespace URI that is to be used for unqualified partial names in <paramref name="value"/>.
        /// </param>
        /// <param name="browsePathElementList">
        /// The output parameter will receive a list of <see cref="UABrowsePathElement"/> objects if the parsing was
        /// successful.
        /// </param>
        /// <returns>
        /// Returns <see cref="UABrowsePathFormatError.None" /> if the parsing was successful; otherwise, the reason
        /// for failure.
        /// </returns>
        UABrowsePathFormatError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString,
            [NotNull] List<UABrowsePathElement> browsePathElementList);
    }
}
