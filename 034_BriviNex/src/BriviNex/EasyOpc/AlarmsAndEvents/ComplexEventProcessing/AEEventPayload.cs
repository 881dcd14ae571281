using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using Diag = System.Diagnostics;

namespace BriviNex.EasyOpc.AlarmsAndEvents.ComplexEventProcessing
{

/// <summary>
/// Event payload in a message from an OPC A&amp;E event provider.
/// </summary>
public class AEEventPayload
{
    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public AEEventPayload()
    {
        // Empty strings, not null, so the non-null invariant holds for a payload made without a
        // source event.
        ActorId = "";
        ConditionName = "";
        Message = "";
        QualifiedSourceName = "";
        SubconditionName = "";
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="anEvent">
    /// Event object returned by the OPC A&amp;E server.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public AEEventPayload([NotNull] AEEvent anEvent)
    {
        // The object is checked first, because the checks below dereference it.
        ContractUtils.RequiresNotNull(anEvent, nameof(anEvent));
        // Each string on the source event must be non-null to keep the same invariant on this
        // payload.
        Diag::Contracts.Contract.Requires(anEvent.ActorId != null, null, "anEvent.ActorId != null");
        Diag::Contracts.Contract.Requires(anEvent.ConditionName != null, null, "anEvent.ConditionName != null");
        Diag::Contracts.Contract.Requires(anEvent.Message != null, null, "anEvent.Message != null");
        Diag::Contracts.Contract.Requires(anEvent.QualifiedSourceName != null, null, "anEvent.QualifiedSourceName != null");
        Diag::Contracts.Contract.Requires(anEvent.SubconditionName != null, null, "anEvent.SubconditionName != null");
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="eventPayload">
    /// AEEventPayload object to copy.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public AEEventPayload([NotNull] AEEventPayload eventPayload)
    {
        // Same preconditions as the event constructor, applied to the payload being copied.
        ContractUtils.RequiresNotNull(eventPayload, nameof(eventPayload));
        Diag::Contracts.Contract.Requires(eventPayload.ActorId != null, null, "eventPayload.ActorId != null");
        Diag::Contracts.Contract.Requires(eventPayload.ConditionName != null, null, "eventPayload.ConditionName != null");
        Diag::Contracts.Contract.Requires(eventPayload.Message != null, null, "eventPayload.Message != null");
        Diag::Contracts.Contract.Requires(eventPayload.QualifiedSourceName != null, null, "eventPayload.QualifiedSourceName != null");
        Diag::Contracts.Contract.Requires(eventPayload.SubconditionName != null, null, "eventPayload.SubconditionName != null");
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Implicit conversion of OPC A&amp;E AEEvent object to this object.
    /// </summary>
    /// <param name="anEvent">
    /// OPC A&amp;E event object, or null.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [CanBeNull]
    public static implicit operator AEEventPayload([CanBeNull] AEEvent anEvent) => FromAEEvent(anEvent);

    /// <summary>
    /// Null maps to null, so the implicit conversion never throws on a null event.
    /// </summary>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static AEEventPayload FromAEEvent([CanBeNull] AEEvent anEvent) =>
        anEvent == null ? null : new AEEventPayload(anEvent);

    /// <summary>
    /// Name of the event queue that is the source of the event. (IOPCEventServer.OnEvent::pszSource parameter.)
    /// </summary>
    [NotNull]
    public string QualifiedSourceName { get; set; }

    /// <summary>
    /// Time that the event occurred. (IOPCEventServer.OnEvent::ftTime parameter.)
    /// </summary>
    public DateTime Time { get; set; }

    /// <summary>
    /// Category/description of this event. (IOPCEventServer.OnEvent::szMessage parameter.)
    /// </summary>
    [NotNull]
    public string Message { get; set; }

    /// <summary>
    /// Type of event. (IOPCEventServer.OnEvent::dwEventType parameter.)
    /// </summary>
    public long EventType { get; set; }

    /// <summary>
    /// Indicates the kind of event. (IOPCEventServer.OnEvent::dwEventCategory parameter.)
    /// </summary>
    public long CategoryId { get; set; }

    /// <summary>
    /// Severity of this event. (IOPCEventServer.OnEvent::wSeverity parameter.)
    /// </summary>
    public int Severity { get; set; }

    /// <summary>
    /// Name of condition (within a category) that this event represents a transition into. (IOPCEventServer.OnEvent::szConditionName parameter.)
    /// </summary>
    [NotNull]
    public string ConditionName { get; set; }

    /// <summary>
    /// Name of the level of the condition within this category that represents an increased severity. (IOPCEventServer.OnEvent::szSubconditionName parameter.)
    /// </summary>
    [NotNull]
    public string SubconditionName { get; set; }

    /// <summary>
    /// Indicates whether the condition related to this event is currently enabled for generating event notifications. (IOPCEventServer.OnEvent::bEnabled parameter.)
    /// </summary>
    public bool Enabled { get; set; }

    /// <summary>
    /// Indicates whether the condition related to this event is currently active. (IOPCEventServer.OnEvent::bActive parameter.)
    /// </summary>
    public bool Active { get; set; }

    /// <summary>
    /// Indicates whether the condition related to this event has been acknowledged. (IOPCEventServer.OnEvent::bAcked parameter.)
    /// </summary>
    public bool Acknowledged { get; set; }

    /// <summary>
    /// Quality of the value of the attribute of the source whose change of state caused the event to be triggered. (IOPCEventServer.OnEvent::wQuality parameter.)
    /// </summary>
    public short Quality { get; set; }

    /// <summary>
    /// Indicates whether this event requires an acknowledgment. (IOPCEventServer.OnEvent::bChangeMask parameter.)
    /// </summary>
    public bool AcknowledgeRequired { get; set; }

    /// <summary>
    /// Time when the condition associated with this event last transitioned into the active state. (IOPCEventServer.OnEvent::ftActiveTime parameter.)
    /// </summary>
    public DateTime ActiveTime { get; set; }

    /// <summary>
    /// Server's transaction id that is used for acknowledgments. (IOPCEventServer.OnEvent::dwCookie parameter.)
    /// </summary>
    public long Cookie { get; set; }

    /// <summary>
    /// User ID of the person connected with the condition at the time it transitioned into the active state. (IOPCEventServer.OnEvent::pszActorID parameter.)
    /// </summary>
    [NotNull]
    public string ActorId { get; set; }

    /// <summary>
    /// Returns a string that represents the current object. For debugging, not a user readable string.
    /// </summary>
    public override string ToString() =>
            string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}! {1} @{2}; {3}", Severity, Message, Time, Quality);

    /// <summary>
    /// Ties the [NotNull] string properties to a checked rule; every constructor and setter must
    /// keep them non-null.
    /// </summary>
    [Diag::Contracts.ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        Diag::Contracts.Contract.Invariant(ActorId != null, null, "ActorId != null");
        Diag::Contracts.Contract.Invariant(ConditionName != null, null, "ConditionName != null");
        Diag::Contracts.Contract.Invariant(Message != null, null, "Message != null");
        Diag::Contracts.Contract.Invariant(QualifiedSourceName != null, null, "QualifiedSourceName != null");
        Diag::Contracts.Contract.Invariant(SubconditionName != null, null, "SubconditionName != null");
    }
}

}
