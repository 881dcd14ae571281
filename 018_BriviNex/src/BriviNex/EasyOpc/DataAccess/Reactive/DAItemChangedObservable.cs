using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reactive.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// Static class with convenience methods for creation of DAItemChangedObservables.
    /// </summary>
    public static class DAItemChangedObservable
    {
        /// <summary>
        /// Creates and returns an item changed observable that will be configured with one group having all specified arguments given.
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Must be specified as a type argument.</typeparam>
        /// <param name="args">Complete argument set, suitable for creation of new item group.</param>
        /// <returns>
        /// Newly created DAItemChangedObservable with one group.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The created observable will be configured with one group having all specified arguments given.
        /// No presubscription will be performed.
        /// The run-time value is <c>object</c>, as in general the type of values of individual OPC-DA items may vary.
        /// </para>
        /// <note>This method is EasyOPC .NET-specific.</note>
        /// </remarks>
        [NotNull]
        public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] DAItemGroupArguments args)
        {
            // A null args throws here, before any observable is built, so no partly configured
            // instance escapes.
            ContractUtils.RequiresNotNull(args, "args");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();

            // The single group is appended to a fresh, empty Arguments collection, so it always
            // sits at index 0; the overloads below rely on that position.
            return new DAItemChangedObservable<TValue>().With(
                o => o.Arguments.Add(args));
        }

        /// <summary>
        /// Creates and returns an item changed observable with one group containing one OPC-DA item, as specified by the parameters given.
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Must be specified as a type argument.</typeparam>
        /// <param name="serverDescriptor">Server descriptor</param>
        /// <param name="itemDescriptor">Item descriptor.</param>
        /// <param name="groupParameters">Group parameters.</param>
        /// <param name="state">State which will be stored in <i>ClientHandle</i> property
        /// of all item changed events. If the state object is a <see cref="SerializableObject"/>, and the
        /// <paramref name="serverDescriptor"/>'s <see cref="BriviNex.EasyOpc.ServerDescriptor.ServerHandle"/> property is not
        /// <b>null</b>, then serialization used for <i>Salvageable</i> and <i>ClientHandle</i> properties
        /// caused by <see cref="EasyDAClient.ExecuteMultipleItems(EasyDAItemSubscriptionArguments[],bool,int)"/> is
        /// highly optimized, as the <i>SerializableObject</i> = <i>ClientHandle</i> object directly serializes
        /// to the same string as its <i>ClientHandle</i>.</param>
        /// <returns>
        /// Newly created DAItemChangedObservable, containing one group and one OPC-DA item.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The created observable will be configured with one group containing one OPC-DA item,
        /// as specified by the parameters given.
        /// No presubscription will be performed.
        /// The run-time value is <c>object</c>, as in general the type of values of individual OPC-DA items may vary.
        /// This is a convenience version of the <see cref="Create{TValue}(DAItemGroupArguments)">Create</see> method.
        /// </para>
        /// <note>This method is EasyOPC .NET-specific.</note>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] ServerDescriptor serverDescriptor,
            [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAGroupParameters groupParameters, [CanBeNull] object state = null)
        {
            ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
            ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
            ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();

            // The group is built from the three descriptors alone; state is applied afterwards
            // because this factory call does not take it.
            var itemGroupArguments = DAItemGroupArguments.Create(
                serverDescriptor, groupParameters, itemDescriptor);
            // Index 0 is the group just added by the Create call above, so state lands on the one
            // and only group. A null state is stored as given and leaves ClientHandle empty in
            // each event.
            return Create<TValue>(itemGroupArguments).With(o => o.Arguments[0].State = state);
        }

        /// <summary>
        /// Creates and returns an item changed observable with default <i>ServerHandle</i>, one group, and one OPC-DA item, as specified by the parameters given.
        /// </summary>
        /// <typeparam name="TValue">Type of the value. Must be specified as a type argument.</typeparam>
        /// <param name="machineName">Machine name. Specify "localhost" for server on local machine.</param>
        /// <param name="serverClass">
        /// Server class. Either Prog ID, or CLSID in string format.
        /// </param>
        /// <param name="itemId">ItemID of the OPC-DA item within the OPC-DA server.</param>
        /// <param name="requestedUpdateRate">
        /// The fastest rate in milliseconds that the OPC Server should use to test for value, and optionally quality and/or timestamp changes.
        /// A value of 0 indicates that the server should use the fastest practical rate.
        /// </param>
        /// <param name="percentDeadband">
        /// The percent deadband that the OPC Server should use to determine value changes.
        /// A value of 0 indicates that the server should generate event for any value change (in addition to quality or timestamp changes if requested).
        /// A value of 100 indicates that no value changes will be reported (although quality and timestamp changes may still be reported).
        /// In case the server does not include percent deadband support, no events will be ever returned.
        /// </param>
        /// <returns>
        /// Newly created DAItemChangedObservable, that will be configured with one group, and one OPC-DA item, as specified by the parameters given.
        /// The event rate will be optimized so that values are stored from the cache, rather than directly polled from the hardware.
        /// No presubscription will be performed.
        /// The run-time value is <c>object</c>, as in general the type of values of individual OPC-DA items may vary.
        /// This is a convenience version of the <see cref="Create{TValue}(DAItemGroupArguments)">Create</see> method.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The method will implicitly use integer value as client handle.
        /// </para>
        /// <para>
        /// The <paramref name="requestedUpdateRate"/> parameter is optimized for typical usage. If you wish, you can specify 0.
        /// <note>This method is EasyOPC .NET-specific.</note>
        /// </para>
        /// </remarks>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public static DAItemChangedObservable<TValue> Create<TValue>(
            [NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
            int requestedUpdateRate, float percentDeadband = default(float))
        {
            ContractUtils.RequiresNotNull(machineName, "machineName");
            ContractUtils.RequiresNotNull(serverClass, "serverClass");
            ContractUtils.RequiresNotNull(itemId, "itemId");
            // Range checks run before any group is built, so an invalid rate or deadband fails
            // with ArgumentOutOfRangeException rather than later at subscription time.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate", "DAUtilities.IsValidUpdateRate(requestedUpdateRate)");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(percentDeadband), "percentDeadband", "DAUtilities.IsValidPercentDeadband(percentDeadband)");
            ContractUtils.EnsuresNotNullResult<DAItemChangedObservable<TValue>>();

            // No state is set on this path, unlike the descriptor overload.
            var itemGroupArguments = DAItemGroupArguments.Create(
                machineName, serverClass, itemId, requestedUpdateRate, percentDeadband);
            // The default percentDeadband of 0 is passed through unchanged, which asks the server
            // to report every value change.
            return Create<TValue>(itemGroupArguments);
        }
    }
}
