/*
 * Checks whether a monitored-item change notification carries a usable value of an expected type,
 * with no value or filter error reported.
 */
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Utilities
{
    internal static class EasyUAMonitoredItemChangedEventArgsUtilities
    {
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool IsValid<T>([NotNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
        {
            ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));

            // With T = int and Value an int[], the result is true when all five errors are null;
            // any non-null error or a null Value gives false.
            return eventArgs.ValueError == null && eventArgs.FilterError == null &&
                   eventArgs.DataChangeFilterErrors == null && eventArgs.EventFilterErrors == null &&
                   eventArgs.AggregateFilterErrors == null && (eventArgs.Value is T || eventArgs.Value is T[]);
        }
    }
}
