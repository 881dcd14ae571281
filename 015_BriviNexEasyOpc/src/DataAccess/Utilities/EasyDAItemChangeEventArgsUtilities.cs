using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Utilities
{
    /// <summary>
    /// Contains methods for an <see cref="EasyDAItemChangedEventArgs"/> object.
    /// </summary>
    internal static class EasyDAItemChangeEventArgsUtilities
    {
        /// <summary>
        /// Indicates whether given <see cref="DAVtq"/> is valid for given item value type.
        /// </summary>
        /// <returns>
        /// True if the <see cref="EasyDAItemChangedEventArgs.Vtq"/> is null or valid for given item value type.
        /// </returns>
        /// <remarks>
        /// If the <see cref="EasyDAItemChangedEventArgs.Vtq"/> is null, it means no change, typically a read or subscription exception,
        /// and this method returns True.
        /// Otherwise, it must be valid for given value type. If it is valid, this method returns True.
        /// </remarks>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public static bool IsValid<T>([NotNull] EasyDAItemChangedEventArgs eventArgs)
        {
            // Null VTQ means no change, meaning a read or subscription exception.
            if (eventArgs.Vtq == null)
                return true;

            // Example: a VTQ whose value does not fit T makes this return false, while a missing
            // VTQ returns true.
            return DAVtqUtilities.IsValid<T>(eventArgs.Vtq);
        }
    }
}
