using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Handles a significant change of a monitored item of an <see cref="EasyUAClient"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void EasyUAMonitoredItemChangedEventHandler([NotNull] object sender, [NotNull] EasyUAMonitoredItemChangedEventArgs e);
}
