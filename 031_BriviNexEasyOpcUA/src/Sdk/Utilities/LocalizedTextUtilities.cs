/*
 * Compares two LocalizedText values while treating null and empty as the same.
 */
namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Security;

    using JetBrains.Annotations;

    using Opc.Ua;

    #endregion

    /// <summary>
    /// Utilities for the <see cref="LocalizedText"/> type.
    /// </summary>
    [SecurityCritical]
    internal static class LocalizedTextUtilities
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        public static bool Match([CanBeNull] LocalizedText localizedText, [CanBeNull] LocalizedText other)
        {
            // For example, null compared with an empty text gives true. Otherwise
            // LocalizedText.Equals decides, which is never reached with a null or empty first
            // value.
            return LocalizedText.IsNullOrEmpty(localizedText)
                ? LocalizedText.IsNullOrEmpty(other)
                : localizedText.Equals(other);
        }
    }
}
