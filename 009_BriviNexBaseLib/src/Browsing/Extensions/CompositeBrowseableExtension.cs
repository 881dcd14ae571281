using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.Browsing.Extensions
{
    /// <summary>
    /// Extensions of the <see cref="BriviNex.BaseLib.Browsing.Extensions.CompositeBrowseable"/> class.
    /// </summary>
    [ComVisible(false)]
    public static class CompositeBrowseableExtension
    {
        /// <summary>
        /// Associates the specified browseable with the specified type; supports the fluent interface.
        /// </summary>
        /// <param name="compositeBrowseable">
        /// The composite browseable.
        /// </param>
        /// <param name="parentType">
        /// Type of the parent.
        /// </param>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <returns>
        /// Provided composite browseable instance.
        /// <see cref="BriviNex.BaseLib.Browsing.Extensions.CompositeBrowseable"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [NotNull]
        public static CompositeBrowseable Associate([NotNull] this CompositeBrowseable compositeBrowseable, [NotNull] Type parentType,
            [NotNull] IBrowseable browseable)
        {
            // The composite is checked too, because an extension method can be invoked statically
            // with a null first argument.
            if (compositeBrowseable == null) throw new ArgumentNullException("compositeBrowseable");
            if (parentType == null) throw new ArgumentNullException("parentType");
            if (browseable == null) throw new ArgumentNullException("browseable");
            // CA1062 is suppressed because the explicit null checks above already validate the
            // extended instance.
            Contract.EndContractBlock();

            // Mutates and returns the same composite instance, so chained Associate calls all add
            // to one object rather than building copies.
            compositeBrowseable.AddAssociation(parentType, browseable);
            return compositeBrowseable;
        }

    }
}
