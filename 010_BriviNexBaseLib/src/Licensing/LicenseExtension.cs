using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
// ReSharper disable once RedundantUsingDirective
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// Provides extension methods for class <see cref="License"/>.
    /// </summary>
    [ComVisible(false)]
    public static class LicenseExtension
    {
        #region "License*" fields

        #endregion


        #region Public methods

        /// <summary>
        /// Gets a BOOLEAN (in .NET speach) value of the specified license field.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="defaultValue">The default value to return if the field does not exist.</param>
        /// <returns>The value of the license field.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static bool GetBoolean([NotNull] this License license,
            [NotNull] string fieldName, bool defaultValue)
        {
            // The license is checked before the field name, so a null license is reported even
            // when the name is also invalid. The default value stands for a field that does not
            // exist.
            ContractUtils.RequiresNotNull(license, "license");
            Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(fieldName), "Field name must be neither null nor empty.");

            // A present field must hold a DWORD; any nonzero value means true.
            return license.HasField(fieldName) ? license.GetDWordField(fieldName) != 0 : defaultValue;
        }

        /// <summary>
        /// Determines if the license is an evaluation license.
        /// </summary>
        /// <param name="license">The license to check.</param>
        /// <returns><c>true</c> if the license is an evaluation license; otherwise, <c>false</c>.</returns>
        public static bool IsEvaluation([NotNull] this License license)
        {
            // A null license fails the contract before any field is examined.
            ContractUtils.RequiresNotNull(license, "license");

            return license.GetBoolean("IsEvaluation", false);
        }

        /// <summary>
        /// Determines if the license is licensed to run on server operating system.
        /// </summary>
        /// <param name="license">The license to check.</param>
        /// <returns><c>true</c> if the license is licensed to run on server operating system; otherwise, <c>false</c>.</returns>
        public static bool RunOnServer([NotNull] this License license)
        {
            // A null license fails the contract before any field is examined.
            ContractUtils.RequiresNotNull(license, "license");

            // Defaults to true, so licenses without this field may run on servers.
            return license.GetBoolean("RunOnServer", true);
        }

        #endregion
    }
}
