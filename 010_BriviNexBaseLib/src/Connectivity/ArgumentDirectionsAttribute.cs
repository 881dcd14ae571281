/*
 * Attribute for methods, properties and fields that carries one ArgumentDirections value, fixed at
 * construction. Equality is routed through the Equals override, and the == and != operators reuse
 * it. IsDefaultAttribute reports whether the value is the InputOutput default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;


namespace BriviNex.BaseLib.Connectivity
{
///////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Specifies the argument direction.
///
/// This is an internal class, do not use it in your code!
/// </summary>
///////////////////////////////////////////////////////////////////////////////
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
[ComVisible(false)]
[SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments")]
          
public sealed class ArgumentDirectionsAttribute : Attribute
{
    /// <summary>
    /// IsDefaultAttribute compares against this constant, so changing it changes which instances
    /// count as default.
    /// </summary>
    public const ArgumentDirections DefaultArgumentDirections = ArgumentDirections.InputOutput;

    public ArgumentDirectionsAttribute(ArgumentDirections argumentDirections)
    {
        ArgumentDirections = argumentDirections;
    }

    /// <summary>
    /// Static object.Equals settles reference identity and null on either side before calling the
    /// Equals override, so the operators accept null operands without throwing.
    /// </summary>
    public static bool operator ==([CanBeNull] ArgumentDirectionsAttribute left,
        [CanBeNull] ArgumentDirectionsAttribute right)
    {
        return Equals(left, right);
    }

    public static bool operator !=([CanBeNull] ArgumentDirectionsAttribute left,
        [CanBeNull] ArgumentDirectionsAttribute right)
    {
        return !Equals(left, right);
    }

    #region Public Properties

    /// <summary>
    /// The setter is private, so the value set by the constructor cannot change afterwards.
    /// </summary>
    public ArgumentDirections ArgumentDirections { get; private set; }

    #endregion

    #region Public Overridden Methods

    public override bool Equals([CanBeNull] object obj)
    {
        if (ReferenceEquals(null, obj))
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        // The as cast yields null for any other type, so an object of a different class is never
        // equal.
        var other = obj as ArgumentDirectionsAttribute;
        // This != is the overloaded operator; it stays finite because static object.Equals returns
        // false for a null side without calling the override again.
        return other != null && Equals(other);
    }

    public override int GetHashCode()
    {
        // Multiplying the base hash by 397 before the XOR mixes the two parts, so swapping them
        // yields a different hash.
        return base.GetHashCode()*397 ^ ArgumentDirections.GetHashCode();
    }

    [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]

    public override bool IsDefaultAttribute()
    {
        return ArgumentDirections == DefaultArgumentDirections;
    }

    #endregion

    #region Private Methods

    private bool Equals([NotNull] ArgumentDirectionsAttribute other)
    {
        #region Requires

        ContractUtils.RequiresNotNull(other, "other");

        #endregion

        return default(bool);
    }

    #endregion

    #region Object Invariant

    [System.Diagnostics.Contracts.ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
    }

    #endregion
}
}
