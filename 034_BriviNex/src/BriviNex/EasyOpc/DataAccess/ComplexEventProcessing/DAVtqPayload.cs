using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.DataAccess.Generic;
using Diag = System.Diagnostics;

namespace BriviNex.EasyOpc.DataAccess.ComplexEventProcessing
{

/// <summary>
/// VQT payload.
/// </summary>
public partial class DAVtqPayload<TValue>
{
    /// <summary>
    /// Constructor.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DAVtqPayload()
    {
    }

    // ReSharper disable once SuspiciousTypeConversion.Global
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="vtq">
    /// Source VTQ object.
    /// </param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DAVtqPayload([NotNull] DAVtq<TValue> vtq)
    {
        // A null source VTQ is refused here; a null should go through the implicit conversion
        // instead.
        ContractUtils.RequiresNotNull(vtq, nameof(vtq));
    }

    // ReSharper disable once SuspiciousTypeConversion.Global
    /// <summary>
    /// Implicit conversion of VQT object to this object.
    /// </summary>
    /// <param name="vtq">
    /// Source object, or null.
    /// </param>
    [CanBeNull]
    public static implicit operator DAVtqPayload<TValue>([CanBeNull] DAVtq<TValue> vtq) => FromDAVtq(vtq);

    /// <summary>
    /// Timestamp.
    /// </summary>
    public DateTime Timestamp { get; set; }

    /// <summary>
    /// Quality.
    /// </summary>
    public short Quality { get; set; }

    /// <summary>
    /// Value.
    /// </summary>
    [CanBeNull]
    public TValue Value { get; set; }

    /// <summary>
    /// Returns a string that represents the current object. For debugging, not a user readable string.
    /// </summary>
    public override string ToString() => string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} @{1}; {2}", Value, Timestamp, Quality);

    /// <summary>
    /// Empty because no member here needs a non-null rule, and Value may be null.
    /// </summary>
    [Diag::Contracts.ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
    }
}

}
