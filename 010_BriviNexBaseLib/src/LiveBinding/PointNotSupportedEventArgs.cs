using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveBinding
{

/// <summary>
/// Provides data for the <see cref="PointBinding.PointNotSupported"/> event.
/// </summary>
[Designable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[CLSCompliant(true)]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[ComVisible(false)]
public class PointNotSupportedEventArgs : EventArgs
{
    /// <summary>
    /// Initializes an instance of the <see cref="PointNotSupportedEventArgs"/> class.
    /// </summary>
    /// <param name="pointBinding">
    /// The point binding on which the event occurred.
    /// </param>
    public PointNotSupportedEventArgs(
        [NotNull]
        PointBinding pointBinding)
    {
        // Rejected here so handlers can read PointBinding without a null check.
        ContractUtils.RequiresNotNull(pointBinding, "pointBinding");

        // Assigned only here, because the setter is private.
        PointBinding = pointBinding;
    }

    /// <summary>
    /// The point binding whose point is not supported.
    /// </summary>
    [Description("The point binding whose point is not supported.")]
    [NotNull]
    [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
    public PointBinding PointBinding { get; private set; }

    /// <summary>
    /// Enforces the non-null promise made on the PointBinding property.
    /// </summary>
    [UsedImplicitly, ContractInvariantMethod]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    private void ObjectInvariant()
    {
        // Holds after construction, since only the constructor sets the property.
        Contract.Invariant(PointBinding != null);
    }
}

}
