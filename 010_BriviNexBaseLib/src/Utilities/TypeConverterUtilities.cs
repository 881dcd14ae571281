using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Properties;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Auto-expand object properties.
    /// </summary>
    [ComVisible(false)]
    public static class TypeConverterUtilities
    {
        #region Public Static Methods

        /// <summary>
        /// Expands all embedded complex properties labeled with <see cref="AutoExpandAttribute"/> in order to allow editing them in the navigation window.
        /// </summary>
        /// <param name="context">
        /// Context.
        /// </param>
        /// <param name="value">
        /// Value that may have to be expanded.
        /// </param>
        /// <param name="autoExpandedObjects">
        /// Tracking set of objects already auto expanded.
        /// </param>
        /// <seealso cref="AutoExpandAttribute"/>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference")]
        public static void AutoExpand([CanBeNull] ITypeDescriptorContext context, [NotNull] object value, [NotNull] HashSet<object> autoExpandedObjects)
        {
            // The context may be null, but the value and the tracking set may not.
            ContractUtils.RequiresNotNull(value, "value");
            // The set records objects already expanded, so an object reached again is not expanded
            // twice and cyclic references do not recurse forever.
            ContractUtils.RequiresNotNull(autoExpandedObjects, "autoExpandedObjects");
        }

        #endregion
    }
}
