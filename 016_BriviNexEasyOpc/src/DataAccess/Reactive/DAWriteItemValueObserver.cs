/*
 * Factory overloads build a DAWriteItemValueObserver<TValue> for a single OPC item. Each one pairs
 * a new EasyDAClientSelector, which has default settings, with item arguments assembled from
 * whatever the caller supplies.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
 /// <summary>
 /// Static utility methods related to <see cref="DAWriteItemValueObserver{TValue}"/>.
 /// </summary>
 public static class DAWriteItemValueObserver
 {
  /// <overloads>
  /// Creates an instance of <see cref="DAWriteItemValueObserver{TValue}"/>
  /// in combination with specified arguments.
  /// </overloads>
  /// <include file='Reactive.xmldoc' path='docs/member[@name="DAWriteItemValueObserver.Create_itemArguments"]/*' />
  [NotNull]
  public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] DAItemArguments itemArguments)
  {
   // The null check runs before anything is built, so a null argument fails before a selector or
   // observer is created.
   ContractUtils.RequiresNotNull(itemArguments, "itemArguments");

   ContractUtils.EnsuresNotNullResult<DAWriteItemValueObserver<TValue>>();

   // Each call creates its own selector: an empty differentiator, not isolated, with default
   // instance and adaptable parameters.
   return new DAWriteItemValueObserver<TValue>(new EasyDAClientSelector(), itemArguments);
  }

  /// <include file='Reactive.xmldoc' path='docs/member[@name="DAWriteItemValueObserver.Create_serverDescriptorAndItemDescriptor"]/*' />
  [NotNull]
  public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor)
  {
   // Both descriptors are required; neither may be null.
   ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
   ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");

   ContractUtils.EnsuresNotNullResult<DAWriteItemValueObserver<TValue>>();

   // The two descriptors are wrapped into DAItemArguments, the same form that the first overload
   // receives directly.
   return new DAWriteItemValueObserver<TValue>(new EasyDAClientSelector(),
    new DAItemArguments(serverDescriptor, itemDescriptor));
  }

  /// <include file='Reactive.xmldoc' path='docs/member[@name="DAWriteItemValueObserver.Create_machineOtherStrings"]/*' />
  [NotNull]
  public static DAWriteItemValueObserver<TValue> Create<TValue>([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId)
  {
   // All three strings must be non-null, though an empty string is not rejected here.
   ContractUtils.RequiresNotNull(machineName, "machineName");
   ContractUtils.RequiresNotNull(serverClass, "serverClass");
   ContractUtils.RequiresNotNull(itemId, "itemId");

   ContractUtils.EnsuresNotNullResult<DAWriteItemValueObserver<TValue>>();

   // The machine name and server class become a ServerDescriptor, and the itemId becomes a
   // DAItemDescriptor. Together they give the same arguments the descriptor overload would build.
   return new DAWriteItemValueObserver<TValue>(new EasyDAClientSelector(),
    new DAItemArguments(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(itemId)));
  }
 }
}
