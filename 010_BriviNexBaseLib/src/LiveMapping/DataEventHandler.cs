namespace BriviNex.BaseLib.LiveMapping
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.InteropServices;
  using JetBrains.Annotations;
  using BriviNex.BaseLib.ComponentModel.Linking;

  /// <summary>
  /// Represents a method to call to handle a data event.
  /// </summary>
  [CLSCompliant(true), ComVisible(false)]
  [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
  public delegate void DataEventHandler(
    [NotNull] object sender,
    [NotNull] DataEventArgs e);

  /// <summary>
  /// Represents a method to call to handle a data event.
  /// </summary>
  /// <typeparam name="TData">The type of the data that the event args provides.</typeparam>
  [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
  [CLSCompliant(false), ComVisible(false)]
  public delegate void DataEventHandler<TData>(
    [NotNull] object sender,
    [NotNull] DataEventArgs<TData> e);

  /// <summary>
  /// Represents a method to call to handle a data event.
  /// </summary>
  /// <typeparam name="TData">The type of the data that the event args provides.</typeparam>
  /// <typeparam name="TTarget">The type of the target that the event args provides.</typeparam>
  [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
  [CLSCompliant(false), ComVisible(false)]
  public delegate void DataEventHandler<TData, TTarget>(
    [NotNull] object sender,
    [NotNull] DataEventArgs<TData, TTarget> e)
    where TTarget : class;
}
