namespace BriviNex.EasyOpc.UA.Generic
{
    /// <summary>
    /// Represents the method that handles a generic monitored item changed event.
    /// </summary>
    /// <typeparam name="T">
    /// The value type to be delivered in the event arguments.
    /// </typeparam>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="EasyUAMonitoredItemChangedEventArgs{T}"/> that contains the event data.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void EasyUAMonitoredItemChangedEventHandler<T>([JetBrains.Annotations.NotNull]object sender, [JetBrains.Annotations.NotNull]EasyUAMonitoredItemChangedEventArgs<T> e);
}
