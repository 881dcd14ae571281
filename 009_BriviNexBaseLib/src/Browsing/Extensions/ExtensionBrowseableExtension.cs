using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.Browsing.Extensions
{
    /// <summary>
    /// Extensions of the <see cref="ExtensionBrowseable"/> class.
    /// </summary>
    [ComVisible(false)]
    public static class ExtensionBrowseableExtension
    {
        /// <summary>
        /// Extends this with the subsequent extender browseable instance.
        /// </summary>
        /// <param name="browseable">
        /// The browseable.
        /// </param>
        /// <param name="parentNode">
        /// The parent node.
        /// </param>
        /// <param name="extenderBrowseable">
        /// The extender browseable.
        /// </param>
        /// <returns>
        /// Provided extension browseable instance. <see cref="BriviNex.BaseLib.Browsing.Extensions.ExtensionBrowseable"/>.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public static ExtensionBrowseable Extend([NotNull] this ExtensionBrowseable browseable, [NotNull] object parentNode,
            [NotNull] IBrowseable extenderBrowseable)
        {
            // The instance is checked like any other argument, since the static call form can pass
            // null.
            if (browseable == null) throw new ArgumentNullException("browseable");
            if (parentNode == null) throw new ArgumentNullException("parentNode");
            if (extenderBrowseable == null) throw new ArgumentNullException("extenderBrowseable");
            Contract.EndContractBlock();

            // Adds to the existing wrapper in place; returning that same instance lets several
            // subtrees be grafted in one fluent chain.
            browseable.AddExtension(parentNode, extenderBrowseable);
            return browseable;
        }
    }
}
