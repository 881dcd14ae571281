using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.BaseLib
{
/// <summary>
/// Encapsulates a result of an operation that supplies somewhat more than just a value.
/// </summary>
[Serializable]
[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
[CLSCompliant(true)]
public class ValueArrayResult : OperationResult
{
/// <summary>
/// Default constructor. Initializes a new instance of the <see cref="ValueArrayResult"/> class.
/// </summary>
public ValueArrayResult()
{
}
/// <summary>
/// Initializes a new instance of the <see cref="ValueArrayResult"/> class.
/// </summary>
public ValueArrayResult([CanBeNull] object? state, [NotNull] object[] valueArray) : base(state)
{
    // An empty array is accepted; only null is rejected.
    ContractUtils.RequiresNotNull(valueArray, nameof(valueArray));
    this.ValueArray = valueArray;
}

/// <summary>
/// Initializes a new instance of the <see cref="ValueArrayResult"/> class.
/// </summary>
public ValueArrayResult([CanBeNull] object? state, [NotNull] Exception exception, int errorCode) : base(state, exception, errorCode)
{
    ContractUtils.RequiresNotNull(exception, nameof(exception));
    // A failure result takes a zero or negative code together with its exception.
    Contract.Requires<ArgumentException>(errorCode <= 0);
}

/// <summary>
/// Initializes a new instance of the <see cref="ValueArrayResult"/> class.
/// </summary>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public ValueArrayResult([CanBeNull] object? state, [CanBeNull] Exception? exception, int errorCode, [CanBeNull] object[]? valueArray) : base(state, exception, errorCode)
{
    // With an exception the code must be zero or negative; without one it must be zero or
    // positive. Example: exception null with code 5 passes, an exception with code 5 fails.
    Contract.Requires<ArgumentException>((exception == null) || (errorCode <= 0));
    Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0));

    // Public members
    this.ValueArray = valueArray;
}

/// <summary>
/// Equality operator.
/// </summary>
public static bool operator ==([CanBeNull] ValueArrayResult? valueResult, [CanBeNull] ValueArrayResult? attributeData2)
{
    // If left-hand side argument is null, test for reference equality (may be both nulls).
    if (ReferenceEquals(valueResult, attributeData2))
        return true;

    // If only left-hand side argument is null, return false (handles the other null, too).
    if (ReferenceEquals(valueResult, null) || ReferenceEquals(attributeData2, null))
        return false;

    // Make the call through the non-static Equals method, which is overridden.
    return valueResult.Equals(attributeData2);
}

/// <summary>
/// Inequality operator.
/// </summary>
public static bool operator !=([CanBeNull] ValueArrayResult? valueResult, [CanBeNull] ValueArrayResult? attributeData2)
{
    return !(valueResult == attributeData2);
}

/// <summary>
/// Gets the value as an array.
/// </summary>
[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
[CanBeNull]
public object[]? ValueArray { get; private set; }

/// <summary>
/// Determines whether the specified object is equal to the current object.
/// </summary><remarks>
/// This method tests for being of exactly the same type.
/// </remarks>
public override bool Equals([CanBeNull] object? obj)
{
    if (obj == null || this.GetType() != obj.GetType())
        return false;
    // Casts to ValueArrayResult, so ValueArray takes part in this comparison along with the base
    // members.
    return this.MembersEqual((ValueArrayResult) obj);
}

/// <summary>
/// Gets a hash code for the current <see cref="ValueArrayResult"/> instance.
/// </summary>
public override int GetHashCode()
{
    // An array is hashed by its elements, matching the element-wise comparison in MembersEqual; a
    // null array adds 0.
    return base.GetHashCode()
           ^ (this.ValueArray == null ? 0 : this.ValueArray.HashCodeOfElements());
}

/// <summary>
/// Returns a String that represents the current Object.
/// </summary>
public override string ToString()
{
    // Only the length is shown, e.g. "Array (length = 3)", so long arrays do not flood the text.
    string valueString = this.ValueArray == null ? "(null)" :
        string.Format(CultureInfo.CurrentCulture, "Array (length = {0})", this.ValueArray.LongLength);
    return base.ToString() + "; " + valueString;
}

/// <summary>
/// Determines whether members of this instance are equal to members of another instance.
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
protected bool MembersEqual([NotNull] ValueArrayResult valueArrayResult)
{
    ContractUtils.RequiresNotNull(valueArrayResult, nameof(valueArrayResult));

    // Relies on ValueEquals extension handling a null ValueArray on either side.
    return base.MembersEqual(valueArrayResult)
           && this.ValueArray.ValueEquals(valueArrayResult.ValueArray);
}
}

} // namespace BriviNex.BaseLib
