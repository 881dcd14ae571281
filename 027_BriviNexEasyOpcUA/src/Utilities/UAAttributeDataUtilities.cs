using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Utilities
{
    /// <summary>
    /// Provides static methods related to <see cref="UAAttributeData"/> structure.
    /// </summary>
    public static class UAAttributeDataUtilities
    {
        /// <summary>
        /// Returns a value indicating whether the value portion of the specified attribute data
        /// contains a non-missing value that is compatible with the specified generic type.
        /// </summary>
        /// <param name="attributeData">Specifies the <see cref="UAAttributeData"/> instance to check.</param>
        /// <typeparam name="T">The expected type to check.</typeparam>
        /// <returns>
        /// <b>true</b> if the value portion of the specified attribute data
        /// contains a non-missing value that is compatible with the specified generic type;
        /// otherwise, <b>false</b> (<b>False</b> in Visual Basic).
        /// </returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
        public static bool IsValid<T>([NotNull] UAAttributeData attributeData)
        {
            // A null attribute data argument fails here rather than in the test below.
            ContractUtils.RequiresNotNull(attributeData, nameof(attributeData));

            // Accepts a scalar T or a T array; a null value fails both type tests, so missing data
            // is reported as invalid.
            return attributeData.Error == null && (attributeData.Value is T || attributeData.Value is T[]);
        }
    }
}
