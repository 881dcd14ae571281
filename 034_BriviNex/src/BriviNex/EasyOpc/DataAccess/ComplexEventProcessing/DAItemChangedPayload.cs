using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.DataAccess.Generic;
using Diag = System.Diagnostics;

namespace BriviNex.EasyOpc.DataAccess.ComplexEventProcessing
{

/// <summary>
/// DA item-changed event payload in a message from a CEP provider.
/// </summary>
public partial class DAItemChangedPayload<TValue>
{
    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DAItemChangedPayload()
    {
        // Non-null defaults for every [NotNull] member so the invariant holds after default
        // construction.
        Server = "";
        Item = "";
        VtqPayload = new DAVtqPayload<TValue>();
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="eventArgs">
    /// Event notification from EasyDAClient COM object.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public DAItemChangedPayload([NotNull] EasyDAItemChangedEventArgs<TValue> eventArgs)
            : this(eventArgs, new DAVtqPayload<TValue>())
    {
        // Runs after the chained constructor, which already checks eventArgs.
        ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="eventArgs">
    /// Event notification from EasyDAClient COM object.
    /// </param>
    /// <param name="defaultVtqPayload">
    /// The value to use for VtqPayload property when there are no VTQ in <see cref="EasyDAItemChangedEventArgs{TValue}"/>;
    /// when there are VTQ, it is ignored.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public DAItemChangedPayload([NotNull] EasyDAItemChangedEventArgs<TValue> eventArgs, [NotNull] DAVtqPayload<TValue> defaultVtqPayload)
    {
        // Both arguments must be non-null, even though defaultVtqPayload is ignored when VTQ data
        // is present.
        ContractUtils.RequiresNotNull(eventArgs, nameof(eventArgs));
        ContractUtils.RequiresNotNull(defaultVtqPayload, nameof(defaultVtqPayload));
    }

    // ReSharper disable once NotNullMemberIsNotInitialized
    /// <summary>
    /// Implicit conversion of event notification from EasyDAClient COM object to this object.
    /// </summary>
    /// <param name="eventArgs">
    /// Event notification from EasyDAClient COM object.
    /// </param>
    // ReSharper disable once SuspiciousTypeConversion.Global
    [CanBeNull]
    public static implicit operator DAItemChangedPayload<TValue>([CanBeNull] EasyDAItemChangedEventArgs<TValue> eventArgs) => FromEasyDAItemChangedEventArgs(eventArgs);

    /// <summary>
    /// Server from which the message was received.
    /// </summary>
    [NotNull]
    public string Server { get; set; }

    /// <summary>
    /// Item relative to the server.
    /// </summary>
    [NotNull]
    public string Item { get; set; }

    /// <summary>
    /// Error code. If no error, it is equal to 0.
    /// </summary>
    public int ErrorCode { get; set; }

    /// <summary>
    /// VTQ payload.
    /// </summary>
    [NotNull]
    public DAVtqPayload<TValue> VtqPayload { get; set; }

    /// <summary>
    /// Returns a string that represents the current object. For debugging, not a user readable string.
    /// </summary>
    public override string ToString()
    {
        // With an error the VTQ data is left out of the text.
        if (ErrorCode != 0)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "*** Error code: {0}", ErrorCode);
        }

        // The invariant keeps VtqPayload non-null, so this call cannot hit a null.
        return VtqPayload.ToString();
    }

    /// <summary>
    /// Matches the [NotNull] members and the defaults set in the parameterless constructor.
    /// </summary>
    [Diag::Contracts.ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        Diag::Contracts.Contract.Invariant(Server != null, null, "Server != null");
        Diag::Contracts.Contract.Invariant(Item != null, null, "Item != null");
        Diag::Contracts.Contract.Invariant(VtqPayload != null, null, "VtqPayload != null");
    }
}

}
