/*
 * Checks whether a monitored-item change event's value fits type T by passing its attribute data
 * to UAAttributeDataUtilities.IsValid<T>.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Utilities
{
    /// <summary>
    /// Provides utility methods for the <see cref="EasyUAMonitoredItemChangedEventArgs"/> and
    /// <see cref="EasyUAMonitoredItemChangedEventArgs{T}"/> types.
    /// </summary>
    internal static class EasyUAMonitoredItemChangedEventArgsUtilities
    {
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValid<T>([NotNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
        {
            // An event without attribute data counts as valid, so the result is true when no data
            // arrived.
            return eventArgs.AttributeData == null || UAAttributeDataUtilities.IsValid<T>(eventArgs.AttributeData);
        }
    }
}
