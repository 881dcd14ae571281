using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.Generic;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Utilities
{
 /// <summary>
 /// Provides utility methods for the <see cref="EasyDAItemChangedEventArgs{TValue}"/> class.
 /// </summary>
 internal static class EasyDAItemChangeEventArgsUtilities
 {
  /// <summary>
  /// Determines whether given event arguments are valid.
  /// </summary>
  /// <param name="eventArgs">
  /// The event arguments to validate.
  /// </param>
  /// <returns>
  /// <c>True</c> if the result has no error and the value can be used; <c>false</c> otherwise.
  /// </returns>
  [System.Diagnostics.Contracts.Pure]
  [JetBrains.Annotations.Pure]
  public static bool IsValid<T>([NotNull] EasyDAItemChangedEventArgs eventArgs)
  {
   ContractUtils.RequiresNotNull(eventArgs, "eventArgs");

   // Valid requires three things: a successful HRESULT, a valid VTQ, and a value that is not the
   // error property marker.
   return eventArgs.OpcResult.HResult().IsSuccess() && eventArgs.Vtq.IsValid() &&
    !AdviseSink.IsErrorPropertyValue(eventArgs.Vtq.Value);
  }
 }
}
