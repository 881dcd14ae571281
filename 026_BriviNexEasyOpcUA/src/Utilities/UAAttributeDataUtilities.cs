/*
 * Tests whether an attribute data object's value fits type T; a null value counts as valid.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
namespace BriviNex.EasyOpc.UA.Utilities
{
    /// <summary>
    /// Provides utility methods for the <see cref="UAAttributeData"/> class.
    /// </summary>
    /// <remarks>
    /// <para>This class cannot be inherited.</para>
    /// </remarks>
    public static class UAAttributeDataUtilities
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
        public static bool IsValid<T>([NotNull] UAAttributeData attributeData)
        {
            // attributeData must not be null; a violation surfaces as ArgumentNullException.
            Contract.Requires<ArgumentNullException>(attributeData != null, "attributeData");

            // Null is checked first because null is T yields false; a boxed 5 passes for T int but
            // fails for T string.
            return attributeData.Value == null || attributeData.Value is T;
        }
    }
}
