using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;

using JetBrains.Annotations;

using BriviNex.EasyOpc.DataAccess.Generic;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{

// === static class DAItemChangedObservable ===========================================================

/// <summary>
/// A static class that encapsulates multiple methods for the creation of observables
/// for changes of OPC-DA items.
/// </summary>
public static class DAItemChangedObservable
{
    // === Method Create ================================================================

    /// <summary>
    /// Creates an OPC-DA item changed observable from the item group arguments given.
    /// </summary>
    /// <typeparam name="TValue">Type of observed value.</typeparam>
    /// <param name="args">OPC-DA item group arguments.</param>
    [NotNull]
    public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] DAItemGroupArguments args)
    {
        Contract.Requires<ArgumentNullException>(args != null, "args");

        // A single group argument is wrapped in a one-element array so that all overloads share
        // one path.
        return Create<TValue>(new[] { args });
    }

    // === Method Create ================================================================

    /// <summary>
    /// Creates an OPC-DA item changed observable from the item group arguments list given.
    /// </summary>
    /// <typeparam name="TValue">Type of observed value.</typeparam>
    /// <param name="arguments">OPC-DA item group arguments list.</param>
    [NotNull]
    public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] IEnumerable<DAItemGroupArguments> arguments)
    {
        Contract.Requires<ArgumentNullException>(arguments != null, "arguments");
        // Every element of the sequence must be non-null, not only the sequence itself.
        Contract.Requires(Contract.ForAll(arguments, args => args != null));

        // DefaultClientSelector is read at call time; the constructor copies the sequence, so
        // later changes to the caller's collection do not affect this observable.
        return new DAItemChangedObservable<TValue>(DAReactive.DefaultClientSelector, arguments);
    }

    // === Method Create ================================================================

    /// <summary>
    /// Creates an OPC-DA item changed observable from the server descriptor, item descriptor,
    /// and group parameters given.
    /// </summary>
    /// <typeparam name="TValue">Type of observed value.</typeparam>
    /// <param name="serverDescriptor">OPC-DA server descriptor.</param>
    /// <param name="itemDescriptor">OPC-DA item descriptor.</param>
    /// <param name="groupParameters">OPC-DA item group parameters.</param>
    /// <param name="state">Any object to associate with the state of the item subscription.</param>
    [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    [NotNull]
    public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] ServerDescriptor serverDescriptor,
        [NotNull] DAItemDescriptor itemDescriptor, [NotNull] DAGroupParameters groupParameters, [CanBeNull] object state = null)
    {
        Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
        Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
        Contract.Requires<ArgumentNullException>(groupParameters != null, "groupParameters");

        // The optional state object travels with the group arguments into the subscription.
        return Create<TValue>(new DAItemGroupArguments(serverDescriptor, itemDescriptor,
            groupParameters, state));
    }

    // === Method Create ================================================================

    /// <summary>
    /// Creates an OPC-DA item changed observable from the components for server descriptor,
    /// item descriptor, and group parameters.
    /// </summary>
    /// <typeparam name="TValue">Type of observed value.</typeparam>
    /// <param name="machineName">Machine name.</param>
    /// <param name="serverClass">OPC-DA server class.</param>
    /// <param name="itemId">OPC item identifier.</param>
    /// <param name="requestedUpdateRate">Specifies the maximum frequency in milliseconds that
    /// the group will send the notification. Note that the server might not be able to deliver
    /// the data at the requested rate.</param>
    /// <param name="percentDeadband">Specifies the percent change an item needs to undergo
    /// before the client is sent an updated value.</param>
    [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    [NotNull]
    public static DAItemChangedObservable<TValue> Create<TValue>([NotNull] string machineName,
        [NotNull] string serverClass, [NotNull] string itemId, int requestedUpdateRate, float percentDeadband = 0)
    {
        Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
        Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
        Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
        // Validity is decided by DAUtilities, and an invalid rate is rejected before any server is
        // contacted.
        Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
        Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(percentDeadband), "percentDeadband");

        // The requested value type is derived from TValue, so every item in this observable is
        // requested with the same type.
        return Create<TValue>(new DAItemGroupArguments(machineName, serverClass, itemId,
            VarTypeUtilities.FromType(typeof(TValue)),
            requestedUpdateRate, percentDeadband));
    }
} 

// === Class DAItemChangedObservable ===========================================================

/// <summary>
/// Represents an observable that publishes OPC-DA item changed events as
/// EasyDAItemChangedEventArgs.
/// </summary>
///
/// <threadsafety static="true" instance="true" />
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
public class DAItemChangedObservable<TValue> : DAReactive, IObservable<EasyDAItemChangedEventArgs<TValue>>
{
    // === Method CreateItemSubscriptionArguments ============================================

    /// <summary>
    /// Creates an OPC-DA item subscription arguments from a group arguments.
    /// </summary>
    /// <param name="observer">Observer.</param>
    /// <param name="itemGroupArguments">Group arguments</param>
    /// <returns>OPC-DA item subscription arguments that pass the changes to the observer.</returns>
    [NotNull, SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
    protected virtual EasyDAItemSubscriptionArguments CreateItemSubscriptionArguments([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer,
        [NotNull] DAItemGroupArguments itemGroupArguments)
    {
        Contract.Requires<ArgumentNullException>(observer != null, "observer");
        Contract.Requires<ArgumentNullException>(itemGroupArguments != null, "itemGroupArguments");

        // Each item-changed event goes to the observer's OnNext unchanged and the sender is
        // discarded; nothing here calls OnError, and completion comes only from disposing the
        // subscription.
        EasyDAItemSubscriptionArguments itemSubscriptionArguments = new EasyDAItemSubscriptionArguments<TValue>(itemGroupArguments,
            delegate(object _, EasyDAItemChangedEventArgs<TValue> e)
        {
            // The observer is captured per call, so each subscription's events reach only its own
            // observer.
            observer.OnNext(e);
        });
        return itemSubscriptionArguments;
    }

    /// <summary>
    /// Creates an OPC-DA item changed observable from the arguments given.
    /// </summary>
    /// <param name="clientSelector">Client selector for obtaining OPC-DA client(s).</param>
    /// <param name="arguments">OPC-DA item group arguments.</param>
    public DAItemChangedObservable(
        [NotNull] EasyDAClientSelector clientSelector,
        [NotNull] IEnumerable<DAItemGroupArguments> arguments)
        : base(clientSelector)
    {
        Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector");
        Contract.Requires<ArgumentNullException>(arguments != null, "arguments");
        Contract.Requires(Contract.ForAll(arguments, args => args != null));

        // ToList enumerates the sequence once, and later subscriptions reuse this snapshot instead
        // of re-evaluating a lazy source.
        Arguments = new System.Collections.ObjectModel.Collection<DAItemGroupArguments>(arguments.ToList());
    }

    // === Method Subscribe ================================================================

    /// <summary>
    /// Notifies the provider that an observer is to receive notifications.
    /// </summary>
    /// <param name="observer">The object that is to receive notifications.</param>
    /// <returns>
    /// A reference to an interface that allows observers to stop receiving notifications
    /// before the provider finishes sending them.
    /// </returns>
    [NotNull]
    [SuppressMessage("Microsoft.Reliability", "CA2000")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public IDisposable Subscribe([NotNull] IObserver<EasyDAItemChangedEventArgs<TValue>> observer)
    {
        Contract.Requires(observer != null);

        // Select is deferred, so CreateItemSubscriptionArguments runs inside ToArray in the try
        // block below, and a failure there also returns the client.
        var subscriptionArguments = Arguments.Select((DAItemGroupArguments args) =>
        {
            return CreateItemSubscriptionArguments(observer, args);
        });
        // Each Subscribe call obtains its own client and checks the licence again; a licence
        // failure throws before anything is subscribed.
        EasyDAClient client = ObtainClient();
        int[] handles;
        IDisposable disposable;
        try
        {
            handles = client.SubscribeMultipleItems(subscriptionArguments.ToArray());
            // From here the subscription owns the client and returns it when disposed.
            disposable = new DAItemSubscription<TValue>(this, client, observer, handles);
        }
        catch (Exception)
        {
            // On failure the client goes back to the provider, and "throw;" rethrows the exception
            // with its original stack.
            ReturnClient(client);
            throw;
        }
        return disposable;
    }

    // === Public Properties ===============================================================

    /// <summary>
    /// List of OPC-DA item group arguments of this observable.
    /// </summary>
    [NotNull]
    public System.Collections.ObjectModel.Collection<DAItemGroupArguments> Arguments { get; private set; }
}
}
