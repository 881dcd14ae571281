using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using Diag = System.Diagnostics;

namespace BriviNex.EasyOpc.AlarmsAndEvents.ComplexEventProcessing
{

/// <summary>
/// OPC A&amp;E notification payload in a message from a CEP provider.
/// </summary>
public class AENotificationPayload
{
    /// <summary>
    /// Default event severity. Numeric value = 9999.
    /// </summary>
    public const int DefaultEventSeverity = 9999;

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public AENotificationPayload()
    {
        // Both members get non-null defaults so the invariant below holds from the start.
        Server = "";
        EventPayload = new AEEventPayload();
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="eventArgs">
    /// Event notification from EasyAE COM object.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public AENotificationPayload([NotNull] EasyAENotificationEventArgs eventArgs)
            : this(eventArgs, MakeDefaultEventPayload(eventArgs))
    {
        // This runs after the chained constructor, so MakeDefaultEventPayload receives eventArgs
        // before this check is reached and carries its own null check.
        ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="eventArgs">
    /// Event notification from EasyAE COM object.
    /// </param>
    /// <param name="defaultEventPayload">
    /// The value to use for EventPayload property when converting an OnEventEvent event; when converting
    /// another event, it is ignored.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public AENotificationPayload([NotNull] EasyAENotificationEventArgs eventArgs, [NotNull] AEEventPayload defaultEventPayload)
    {
        // defaultEventPayload must be non-null even when it will be ignored.
        ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));
        ContractUtils.RequiresNotNull(defaultEventPayload, nameof(defaultEventPayload));
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Implicit conversion of event notification from EasyAE COM object to this object.
    /// </summary>
    /// <param name="eventArgs">
    /// Event notification from EasyAE COM object.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [CanBeNull]
    public static implicit operator AENotificationPayload([CanBeNull] EasyAENotificationEventArgs eventArgs) => FromEasyAENotificationEventArgs(eventArgs);

    /// <summary>
    /// Null maps to null, matching the implicit conversion.
    /// </summary>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static AENotificationPayload FromEasyAENotificationEventArgs([CanBeNull] EasyAENotificationEventArgs eventArgs)
    {
        return eventArgs == null ? null : new AENotificationPayload(eventArgs);
    }

    /// <summary>
    /// Builds the default payload that the single-argument constructor passes on to the
    /// two-argument one.
    /// </summary>
    [NotNull]
    private static AEEventPayload MakeDefaultEventPayload([NotNull] EasyAENotificationEventArgs eventArgs)
    {
        ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));
        // Declares the non-null result that callers and the invariant rely on.
        ContractUtils.EnsuresNotNullResult<AEEventPayload>();
        return new AEEventPayload();
    }

    /// <summary>
    /// Server from which the message was received.
    /// </summary>
    [NotNull]
    public string Server { get; set; }

    /// <summary>
    /// Error code. If no error, it is equal to 0.
    /// </summary>
    public int ErrorCode { get; set; }

    /// <summary>
    /// True if this message is the result of a refresh.
    /// </summary>
    public bool Refresh { get; set; }

    /// <summary>
    /// Indicates that a requested refresh operation is finished, i.e. there are no more messages caused by it.
    /// </summary>
    public bool RefreshComplete { get; set; }

    /// <summary>
    /// Event payload.
    /// </summary>
    [NotNull]
    public AEEventPayload EventPayload { get; set; }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    public override string ToString()
    {
        // The error prefix appears only for a nonzero code; with code 0 the text is just the event
        // payload.
        var errorCodeString = ((ErrorCode != 0)
            ? string.Format(System.Globalization.CultureInfo.CurrentCulture, "*** Error code: {0}. ", ErrorCode)
            : "");
        // String concatenation calls EventPayload.ToString(); the invariant keeps EventPayload
        // non-null.
        return errorCodeString + EventPayload;
    }

    [Diag::Contracts.ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // ToString depends on EventPayload being non-null.
        Diag::Contracts.Contract.Invariant(EventPayload != null, null, "EventPayload != null");
        Diag::Contracts.Contract.Invariant(Server != null, null, "Server != null");
    }
}

}
