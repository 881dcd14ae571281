using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Generic
{
    /// <summary>
    /// Generic delegate for the <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemChangedEventArgs{T}"/> events.
    /// </summary>
    /// <typeparam name="T">The target type of the source value.</typeparam>
    /// <param name="sender">The object the event reports for.</param>
    /// <param name="e">The <see cref="BriviNex.EasyOpc.DataAccess.Generic.EasyDAItemChangedEventArgs{T}"/> instance containing the event data.</param>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void EasyDAItemChangedEventHandler<T>([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs<T> e);
}
