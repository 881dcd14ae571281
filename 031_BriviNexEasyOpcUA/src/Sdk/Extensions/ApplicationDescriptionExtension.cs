namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Security;

    using JetBrains.Annotations;

    using Opc.Ua;

    using BriviNex.EasyOpc.UA.Sdk.Utilities;

    #endregion

    /// <summary>
    /// Implements extension properties and methods of the <see cref="ApplicationDescription"/> class.
    /// </summary>
    [SecurityCritical]
    internal static class ApplicationDescriptionExtension
    {
        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <param name="applicationDescription">The application description in question.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        public static bool IsEmpty([NotNull] this ApplicationDescription applicationDescription)
        {
            // Compares against a freshly constructed description, so this depends on the SDK's
            // default member values.
            return applicationDescription.MembersMatch(new ApplicationDescription());
        }

        /// <summary>
        /// Determines whether the members of this instance match those of another instance.
        /// </summary>
        /// <param name="applicationDescription">The application description in question.</param>
        /// <param name="other">Another application description to compare to.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Implementation")]
        public static bool MembersMatch([NotNull] this ApplicationDescription applicationDescription, [NotNull] ApplicationDescription other)
        {
            // Application names go through LocalizedTextUtilities so that a null name and an empty
            // one count as equal; the URIs use ordinal string equality.
            return applicationDescription.ApplicationUri == other.ApplicationUri
                && applicationDescription.ProductUri == other.ProductUri
                && LocalizedTextUtilities.Match(applicationDescription.ApplicationName, other.ApplicationName)
                && applicationDescription.ApplicationType == other.ApplicationType
                && applicationDescription.GatewayServerUri == other.GatewayServerUri;
        }
    }
}
