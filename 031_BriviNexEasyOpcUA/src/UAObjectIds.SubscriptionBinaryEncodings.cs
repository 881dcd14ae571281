/*
 * Exposes well-known OPC UA node ids as read-only static UANodeId properties. They cover the
 * default binary encodings of the subscription and publish service messages and their notification
 * structures, plus a handful of test-stack types. Each getter reads the matching constant from the
 * Opc.Ua stack's ObjectIds class and wraps it in a new UANodeId, so callers work with this
 * library's node id type rather than the stack's. No state is kept: there are no fields and
 * nothing is cached, so no call order matters. Every property has the same attribute set and
 * one-line getter, so a new entry is added by copying that pattern.
 */
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{

#region Using directives

using JetBrains.Annotations;

#endregion

public static partial class UAObjectIds
{
    /// <summary>
    /// Binary encoding id for the SetPublishingMode response. The NotNull annotation holds because
    /// the getter returns only a constructor result. The SuppressMessage lines silence the naming
    /// and security analysis warnings that the underscore-heavy name, kept identical to the stack
    /// constant, would otherwise raise.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NotificationMessage")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SetPublishingModeResponse_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SetPublishingModeResponse_Encoding_DefaultBinary
    {
        // Builds a fresh UANodeId on every read and caches nothing, so code that needs the id
        // repeatedly can keep it in a local instead of reading the property in a loop.
        get { return new UANodeId(Opc.Ua.ObjectIds.SetPublishingModeResponse_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for NotificationMessage, the structure that groups the notifications a
    /// publish response delivers. Under the OPC UA binary encoding rules, an ExtensionObject
    /// carrying this structure names this encoding node in its TypeId.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NotificationMessage")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "NotificationMessage_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId NotificationMessage_Encoding_DefaultBinary
    {
        // Each read constructs its own instance, so two reads are separate objects; compare them
        // by value, not by reference identity.
        get { return new UANodeId(Opc.Ua.ObjectIds.NotificationMessage_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for NotificationData, the general notification payload type. The concrete
    /// payloads, data change, event list and status change, each have their own encoding id further
    /// down.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NotificationData")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "NotificationData_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId NotificationData_Encoding_DefaultBinary
    {
        // The property name matches the stack constant exactly, so a mismatch between the two
        // shows up on a plain side-by-side read.
        get { return new UANodeId(Opc.Ua.ObjectIds.NotificationData_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for DataChangeNotification, the payload that carries monitored item value
    /// changes inside a NotificationMessage.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataChange")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "DataChangeNotification_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId DataChangeNotification_Encoding_DefaultBinary
    {
        // The stack field is read at call time, not copied into a field here, so the result tracks
        // whatever the referenced Opc.Ua assembly defines.
        get { return new UANodeId(Opc.Ua.ObjectIds.DataChangeNotification_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for MonitoredItemNotification, the per-item element of a data change
    /// notification that pairs a client handle with the reported value.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MonitoredItem")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "MonitoredItemNotification_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId MonitoredItemNotification_Encoding_DefaultBinary
    {
        // If the stack's ObjectIds class had no member of this name, the build would fail here,
        // not at run time.
        get { return new UANodeId(Opc.Ua.ObjectIds.MonitoredItemNotification_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for EventNotificationList, the payload that carries event notifications
    /// for event monitored items in a NotificationMessage.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EventNotificationList")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "EventNotificationList_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId EventNotificationList_Encoding_DefaultBinary
    {
        // Like every getter here, it has no side effects and touches no shared mutable state, so
        // concurrent reads from several threads do not interfere inside this code.
        get { return new UANodeId(Opc.Ua.ObjectIds.EventNotificationList_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for EventFieldList, one event's selected field values together with the
    /// client handle of the monitored item that produced it.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "EventField")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "EventFieldList_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId EventFieldList_Encoding_DefaultBinary
    {
        // The NotNull contract depends on this line staying a direct constructor call; a lookup
        // that could fail would need the annotation reconsidered.
        get { return new UANodeId(Opc.Ua.ObjectIds.EventFieldList_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for HistoryEventFieldList, the field list used for events returned by
    /// history reads rather than by live subscriptions.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "HistoryEventField")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "HistoryEventFieldList_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId HistoryEventFieldList_Encoding_DefaultBinary
    {
        // Returns a wrapper around the stack constant; this getter performs no validation or
        // conversion of its own.
        get { return new UANodeId(Opc.Ua.ObjectIds.HistoryEventFieldList_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for StatusChangeNotification, the payload a server uses to report a
    /// change in a subscription's own status rather than in a monitored value.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "StatusChange")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "StatusChangeNotification_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId StatusChangeNotification_Encoding_DefaultBinary
    {
        // Same wrapping rule as the other entries; keep it uniform so callers can treat all
        // properties in this class alike.
        get { return new UANodeId(Opc.Ua.ObjectIds.StatusChangeNotification_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for SubscriptionAcknowledgement, the pair of subscription id and sequence
    /// number that a PublishRequest carries to confirm receipt of an earlier notification message.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "SubscriptionAcknowledgement")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "SubscriptionAcknowledgement_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId SubscriptionAcknowledgement_Encoding_DefaultBinary
    {
        // A new object per call; storing the result is the caller's choice and has no effect on
        // later reads.
        get { return new UANodeId(Opc.Ua.ObjectIds.SubscriptionAcknowledgement_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for PublishRequest, the request a client keeps queued so the server has a
    /// slot in which to return notifications.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "PublishRequest")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "PublishRequest_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId PublishRequest_Encoding_DefaultBinary
    {
        // Reads the stack constant afresh each time, so there is no initialization step to run
        // before first use.
        get { return new UANodeId(Opc.Ua.ObjectIds.PublishRequest_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for PublishResponse, which returns a NotificationMessage together with
    /// the acknowledgement results for the request that triggered it.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "PublishResponse")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "PublishResponse_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId PublishResponse_Encoding_DefaultBinary
    {
        // The getter body is a single expression, so any exception could only come from the
        // UANodeId constructor itself.
        get { return new UANodeId(Opc.Ua.ObjectIds.PublishResponse_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for RepublishRequest, which asks the server to resend a notification
    /// message identified by subscription id and sequence number.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RepublishRequest")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RepublishRequest_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId RepublishRequest_Encoding_DefaultBinary
    {
        // No caching, no locking; each access is an independent constructor call.
        get { return new UANodeId(Opc.Ua.ObjectIds.RepublishRequest_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for RepublishResponse, which returns the requested NotificationMessage
    /// when the server still holds it.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "RepublishResponse")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "RepublishResponse_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId RepublishResponse_Encoding_DefaultBinary
    {
        // Mirrors the stack name verbatim, which keeps the suppression MessageId text on this
        // property consistent with the identifier it covers.
        get { return new UANodeId(Opc.Ua.ObjectIds.RepublishResponse_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for TransferResult, the per-subscription outcome of a
    /// TransferSubscriptions call: a status code plus the sequence numbers still available for
    /// republish.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TransferResult")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TransferResult_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId TransferResult_Encoding_DefaultBinary
    {
        // Wraps the stack constant unchanged; the numeric or string form of the id is defined
        // there, not here.
        get { return new UANodeId(Opc.Ua.ObjectIds.TransferResult_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for TransferSubscriptionsRequest, the request that moves existing
    /// subscriptions from one session to another.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TransferSubscriptions")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TransferSubscriptionsRequest_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId TransferSubscriptionsRequest_Encoding_DefaultBinary
    {
        // Fresh instance per read, like the entries above; results from separate reads are not
        // shared objects.
        get { return new UANodeId(Opc.Ua.ObjectIds.TransferSubscriptionsRequest_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for TransferSubscriptionsResponse, which holds one TransferResult per
    /// subscription named in the request.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TransferSubscriptions")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TransferSubscriptionsResponse_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId TransferSubscriptionsResponse_Encoding_DefaultBinary
    {
        // Adding a sibling entry needs only this getter line and the shared attribute block with
        // the names adjusted.
        get { return new UANodeId(Opc.Ua.ObjectIds.TransferSubscriptionsResponse_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for DeleteSubscriptionsRequest, which lists the subscription ids the
    /// client wants removed.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DeleteSubscriptions")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "DeleteSubscriptionsRequest_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId DeleteSubscriptionsRequest_Encoding_DefaultBinary
    {
        // Returns a new wrapper; nothing in this class depends on a previous call having happened.
        get { return new UANodeId(Opc.Ua.ObjectIds.DeleteSubscriptionsRequest_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for DeleteSubscriptionsResponse, which carries one status code per
    /// subscription id sent in the request.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DeleteSubscriptions")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "DeleteSubscriptionsResponse_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId DeleteSubscriptionsResponse_Encoding_DefaultBinary
    {
        // Like its siblings, this can be read at any time, including during static initialization
        // elsewhere, because it holds no state of its own.
        get { return new UANodeId(Opc.Ua.ObjectIds.DeleteSubscriptionsResponse_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for ScalarTestType, a test structure defined in the standard namespace;
    /// it belongs to stack testing rather than subscriptions, despite sharing this class.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ScalarTestType")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ScalarTestType_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId ScalarTestType_Encoding_DefaultBinary
    {
        // The getter is identical in form to the service entries, so code that consumes these ids
        // need not treat test types differently.
        get { return new UANodeId(Opc.Ua.ObjectIds.ScalarTestType_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for ArrayTestType, the array-valued counterpart of the scalar test
    /// structure.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ArrayTestType")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "ArrayTestType_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId ArrayTestType_Encoding_DefaultBinary
    {
        // A fresh UANodeId per read, built directly from the stack constant.
        get { return new UANodeId(Opc.Ua.ObjectIds.ArrayTestType_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for CompositeTestType, the test structure that combines the scalar and
    /// array test types.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "CompositeTestType")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "CompositeTestType_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId CompositeTestType_Encoding_DefaultBinary
    {
        // No conversion beyond wrapping; equality with a decoded TypeId depends on how UANodeId
        // compares values.
        get { return new UANodeId(Opc.Ua.ObjectIds.CompositeTestType_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for the TestStack request message, used by the stack's test service.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TestStack")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TestStackRequest_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId TestStackRequest_Encoding_DefaultBinary
    {
        // Same single-expression getter; returns a new object on each access.
        get { return new UANodeId(Opc.Ua.ObjectIds.TestStackRequest_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for the TestStack response message that answers the request above.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TestStack")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TestStackResponse_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId TestStackResponse_Encoding_DefaultBinary
    {
        // Wraps the stack constant; keeps request and response ids side by side for easy pairing.
        get { return new UANodeId(Opc.Ua.ObjectIds.TestStackResponse_Encoding_DefaultBinary); }
    }

    /// <summary>
    /// Binary encoding id for the TestStackEx request, the extended variant of the TestStack test
    /// call.
    /// </summary>
    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Default")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TestStackEx")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "TestStackExRequest_Encoding")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public static UANodeId TestStackExRequest_Encoding_DefaultBinary
    {
        // The final entry follows the same rule as the rest: a read-only property that constructs
        // a new UANodeId from the stack constant on every access.
        get { return new UANodeId(Opc.Ua.ObjectIds.TestStackExRequest_Encoding_DefaultBinary); }
    }
}

}
