using System;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Extensions
{
    /// <summary>
    /// Extension methods for the <see cref="UABrowsePathElementType"/> type.
    /// </summary>
    [ComVisible(false)]
    public static class UABrowsePathElementTypeExtension
    {
        /// <summary>
        /// Determines whether the specified browse path element type is an inverse reference.
        /// </summary>
        /// <param name="elementType">Type of the element.</param>
        /// <returns><b>true</b> if inverse reference; otherwise, <b>false</b>.</returns>
        [System.Diagnostics.Contracts.Pure]
        [Pure]
        public static bool ReferenceIsInverse(this UABrowsePathElementType elementType)
        {
            // Only InverseReference counts; AnyHierarchical and AnyComponent are always forward.
            return (elementType == UABrowsePathElementType.InverseReference);
        }

        /// <summary>
        /// Determines whether the reference type is implied in the specified browse path element type.
        /// </summary>
        /// <param name="elementType">Type of the element.</param>
        /// <returns><b>true</b> if reference type is implied; otherwise, <b>false</b>.</returns>
        [System.Diagnostics.Contracts.Pure]
        [Pure]
        public static bool ReferenceTypeImplied(this UABrowsePathElementType elementType)
        {
            // Only these two kinds fix their reference type. ForwardReference and InverseReference
            // need an explicit reference type.
            return (elementType == UABrowsePathElementType.AnyHierarchical) || (elementType == UABrowsePathElementType.AnyComponent);
        }
    }
}
