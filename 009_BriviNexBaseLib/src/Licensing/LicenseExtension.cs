/*
 * Adds boolean reads on top of License: a DWord field counts as true when it is nonzero, and a
 * field the license does not define yields the caller's default. IsEvaluation defaults to false
 * and RunOnServer to true, so a license without these fields is not an evaluation copy and may run
 * on servers.
 */
namespace BriviNex.BaseLib.Licensing
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using JetBrains.Annotations;

    [ComVisible(false)]
    public static class LicenseExtension
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static bool GetBoolean([NotNull] this License license, [NotNull] string fieldName, bool defaultValue)
        {
            // Code Contracts
            if (license == null)
                throw new System.ArgumentNullException("license");

            if (string.IsNullOrEmpty(fieldName))
                throw new System.ArgumentException("Field name must be neither null nor empty.");

            bool result;
            // A field counts only if it is defined. For example, a stored value of 2 reads as true
            // and 0 reads as false.
            if (!license.HasField(fieldName))
                result = defaultValue;
            else
                result = (license.GetDWordField(fieldName) != 0U);
            return result;
        }

        public static bool IsEvaluation([NotNull] this License license)
        {
            // Code Contracts
            if (license == null)
                throw new System.ArgumentNullException("license");

            return license.GetBoolean("IsEvaluation", false);
        }

        public static bool RunOnServer([NotNull] this License license)
        {
            // Code Contracts
            if (license == null)
                throw new System.ArgumentNullException("license");

            return license.GetBoolean("RunOnServer", true);
        }
    }
}
