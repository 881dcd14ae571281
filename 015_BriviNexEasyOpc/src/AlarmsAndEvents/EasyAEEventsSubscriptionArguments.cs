/*
 * Carries the settings for an events subscription, a server descriptor, subscription parameters, a
 * refresh flag and a state object held by the base class, and adds a notification callback
 * delegate. The string-based constructors build a ServerDescriptor and an
 * AESubscriptionParameters, fill in defaults for the flags, and chain down to the constructor that
 * takes descriptor, parameters, flag, callback and state. That constructor hands everything except
 * the callback to the base class and stores the callback itself. Equality and hashing combine the
 * base state with the callback. Serialization writes only the base state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;

using JetBrains.Annotations;
using Microsoft.Contracts;

using BriviNex.BaseLib.Utilities;

#pragma warning disable 1591 // warning CS1591: Missing XML comment for publicly visible type or member 'Type_or_Member'
namespace BriviNex.EasyOpc.AlarmsAndEvents
{

/// <summary>
/// Callback is the only member this class adds to the base arguments, and equality, hashing and
/// serialization are overridden to deal with it.
/// </summary>
[PublicAPI]
[Serializable]
public class EasyAEEventsSubscriptionArguments : AEEventsSubscriptionArguments
{
    /// <summary>
    /// Uses a default server descriptor and default subscription parameters, sets refreshWhenActive
    /// to true, and leaves both the callback and the state null.
    /// </summary>
    public EasyAEEventsSubscriptionArguments()
        : this(new ServerDescriptor(), new AESubscriptionParameters(), true, null, null)
    {
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public EasyAEEventsSubscriptionArguments(
        [NotNull] AEEventsSubscriptionArguments eventsSubscriptionArguments, [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback)
        : base(eventsSubscriptionArguments)
    {
        // The base copy constructor has already received this argument by the time this check
        // runs.
        Requires.ArgumentNotNull(eventsSubscriptionArguments, "eventsSubscriptionArguments");

        // The base copy does not carry a callback, so it is taken from its own parameter. Passing
        // null gives an instance with no callback.
        Callback = callback;
    }

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EasyAEEventsSubscriptionArguments(
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] AESubscriptionParameters subscriptionParameters, bool refreshWhenActive,
        [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback, [CanBeNull] object state)
        : base(serverDescriptor, subscriptionParameters, refreshWhenActive, state)
    {
        // Every overload that accepts a callback eventually reaches this constructor, which makes
        // it the one place Callback is set from an argument.
        Requires.ArgumentNotNull(serverDescriptor, "serverDescriptor");
        Requires.ArgumentNotNull(subscriptionParameters, "subscriptionParameters");

        Callback = callback;
    }

    /// <summary>
    /// Chains to the constructor above with a null callback, so Callback ends up null. The base
    /// properties are then assigned again from the same arguments.
    /// </summary>
    public EasyAEEventsSubscriptionArguments(
        [NotNull] ServerDescriptor serverDescriptor, [NotNull] AESubscriptionParameters subscriptionParameters, bool refreshWhenActive,
        [CanBeNull] object state)
        : this(serverDescriptor, subscriptionParameters, refreshWhenActive, null, state)
    {
        Requires.ArgumentNotNull(serverDescriptor, "serverDescriptor");
        Requires.ArgumentNotNull(subscriptionParameters, "subscriptionParameters");

        ServerDescriptor = serverDescriptor;
        SubscriptionParameters = subscriptionParameters;
        RefreshWhenActive = refreshWhenActive;
    }

    /// <summary>
    /// Creates arguments for an OPC Classic server given by machine name and server class.
    /// </summary>
    public EasyAEEventsSubscriptionArguments(
        [NotNull] string machineName, [NotNull] string serverClass, int notificationRate,
        [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback, [CanBeNull] object state,
        [NotNull] AESubscriptionFilter filter, [NotNull] AEAttributeSetDictionary returnedAttributesByCategory, bool active,
        bool refreshWhenActive)
        : this(new ServerDescriptor(machineName, serverClass),
            new AESubscriptionParameters(active, notificationRate, filter, returnedAttributesByCategory),
            refreshWhenActive, callback, state)
    {
    }

    /// <summary>
    /// Defaults refreshWhenActive to true. The checks in the body, including the notification-rate
    /// test from AEUtilities.IsValidNotificationRate, run only after the chained constructors have
    /// completed.
    /// </summary>
    public EasyAEEventsSubscriptionArguments(
        [NotNull] string machineName, [NotNull] string serverClass, int notificationRate,
        [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback, [CanBeNull] object state,
        [NotNull] AESubscriptionFilter filter, [NotNull] AEAttributeSetDictionary returnedAttributesByCategory, bool active)
        : this(machineName, serverClass, notificationRate, callback, state, filter, returnedAttributesByCategory, active, true)
    {
        Requires.ArgumentNotNull(machineName, "machineName");
        Requires.ArgumentNotNull(serverClass, "serverClass");
        Requires.ArgumentCondition(AEUtilities.IsValidNotificationRate(notificationRate), "notificationRate",
            "IsValidNotificationRate(notificationRate)");
        Requires.ArgumentNotNull(filter, "filter");
        Requires.ArgumentNotNull(returnedAttributesByCategory, "returnedAttributesByCategory");
    }

    /// <summary>
    /// Has the same shape as the overload above but without a callback. Null is passed in the
    /// callback position and refreshWhenActive is fixed to true.
    /// </summary>
    public EasyAEEventsSubscriptionArguments(
        [NotNull] string machineName, [NotNull] string serverClass, int notificationRate, [CanBeNull] object state,
        [NotNull] AESubscriptionFilter filter, [NotNull] AEAttributeSetDictionary returnedAttributesByCategory, bool active)
        : this(machineName, serverClass, notificationRate, null, state, filter, returnedAttributesByCategory, active, true)
    {
        Requires.ArgumentNotNull(machineName, "machineName");
        Requires.ArgumentNotNull(serverClass, "serverClass");
        Requires.ArgumentCondition(AEUtilities.IsValidNotificationRate(notificationRate), "notificationRate",
            "IsValidNotificationRate(notificationRate)");
        Requires.ArgumentNotNull(filter, "filter");
        Requires.ArgumentNotNull(returnedAttributesByCategory, "returnedAttributesByCategory");
    }

    /// <summary>
    /// Defaults active to true through the eight-argument overload, which in turn defaults
    /// refreshWhenActive to true. A call here therefore yields an active subscription that
    /// refreshes when active.
    /// </summary>
    public EasyAEEventsSubscriptionArguments(
        [NotNull] string machineName, [NotNull] string serverClass, int notificationRate,
        [CanBeNull] EventHandler<EasyAENotificationEventArgs> callback, [CanBeNull] object state,
        [NotNull] AESubscriptionFilter filter, [NotNull] AEAttributeSetDictionary returnedAttributesByCategory)
        : this(machineName, serverClass, notificationRate, callback, state, filter, returnedAttributesByCategory, true)
    {
        Requires.ArgumentNotNull(machineName, "machineName");
        Requires.ArgumentNotNull(serverClass, "serverClass");
        Requires.ArgumentCondition(AEUtilities.IsValidNotificationRate(notificationRate), "notificationRate",
            "IsValidNotificationRate(notificationRate)");
        Requires.ArgumentNotNull(filter, "filter");
        Requires.ArgumentNotNull(returnedAttributesByCategory, "returnedAttributesByCategory");
    }

    /// <summary>
    /// This is the shortest string-based form. Callback is null, and both active and
    /// refreshWhenActive are true.
    /// </summary>
    public EasyAEEventsSubscriptionArguments(
        [NotNull] string machineName, [NotNull] string serverClass, int notificationRate, [CanBeNull] object state,
        [NotNull] AESubscriptionFilter filter, [NotNull] AEAttributeSetDictionary returnedAttributesByCategory)
        : this(machineName, serverClass, notificationRate, null, state, filter, returnedAttributesByCategory, true)
    {
        Requires.ArgumentNotNull(machineName, "machineName");
        Requires.ArgumentNotNull(serverClass, "serverClass");
        Requires.ArgumentCondition(AEUtilities.IsValidNotificationRate(notificationRate), "notificationRate",
            "IsValidNotificationRate(notificationRate)");
        Requires.ArgumentNotNull(filter, "filter");
        Requires.ArgumentNotNull(returnedAttributesByCategory, "returnedAttributesByCategory");
    }

    /// <summary>
    /// Restores only what the base class stored. The base class cannot set Callback, so it stays
    /// null after deserialization.
    /// </summary>
    protected EasyAEEventsSubscriptionArguments([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        Requires.ArgumentNotNull(info, "info");
    }

    /// <summary>
    /// Callback is excluded from XML serialization and is not written by GetObjectData, so a
    /// serialization round trip yields an instance with no callback.
    /// </summary>
    [XmlIgnore]
    [CanBeNull]
    public EventHandler<EasyAENotificationEventArgs> Callback { get; set; }

    /// <summary>
    /// Two references to the same object, including two nulls, are equal. For example, (null, null)
    /// returns true and (x, null) returns false. Only when neither side is null does the comparison
    /// fall through to Equals.
    /// </summary>
    public static bool operator ==([CanBeNull] EasyAEEventsSubscriptionArguments left, [CanBeNull] EasyAEEventsSubscriptionArguments right)
    {
        if (ReferenceEquals(left, right))
            return true;
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            return false;
        return left.Equals(right);
    }

    public static bool operator !=([CanBeNull] EasyAEEventsSubscriptionArguments left, [CanBeNull] EasyAEEventsSubscriptionArguments right)
    {
        // Defined as the exact negation of ==, so the null rules above apply unchanged.
        return !(left == right);
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        // Nothing of this class's own is added, so the stored data is exactly what the base class
        // writes.
        Requires.ArgumentNotNull(info, "info");

        base.GetObjectData(info, context);
    }

    public override bool Equals([CanBeNull] object obj)
    {
        // The runtime types must match exactly, so an instance of this class never equals a plain
        // base-class instance or a subclass instance with the same values.
        if (obj == null || GetType() != obj.GetType())
            return false;

        var args = (EasyAEEventsSubscriptionArguments) obj;
        // Uses the static object.Equals on the delegates. Two callbacks count as equal only when
        // the delegates themselves compare equal.
        return base.Equals(args) && Equals(args.Callback, Callback);
    }

    public override int GetHashCode()
    {
        // Combines the two hashes with XOR. Objects that are equal under Equals have equal base
        // state and equal callbacks, so they produce the same hash.
        return base.GetHashCode() ^ ObjectUtilities.GetHashCode(Callback);
    }
}

}
#pragma warning restore 1591
