using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

#region Using directives

#endregion

namespace BriviNex.EasyOpc.DataAccess.Generic
{
    // ReSharper disable once CheckNamespace
    /// <summary>
    ///     Defines the delegate used for <see cref="EasyDAClient{T}.ItemChanged" /> subscriptions events.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void EasyDAItemChangedEventHandler<T>([NotNull] object sender, [NotNull] EasyDAItemChangedEventArgs<T> e);
}
