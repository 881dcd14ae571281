using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.OperationModel
{

///////////////////////////////////////////////////////////////////////////////////////////////
/// Types
///////////////////////////////////////////////////////////////////////////////////////////////

[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[ComVisible(true)]
[CLSCompliant(true)]
[SuppressMessage("Microsoft.Contracts", "CC1080")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_ValueArrayResult))]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Description("Holds result of an operation in form of an array of generic Object values.")]
[Guid("C5599E14-8118-48A3-966C-B373FBFADD07")]
[Instances("BriviNex.BaseLibFactory.OperationModel.ValueArrayResultInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[MembersFrom(typeof(_OperationResult))]
public class ValueArrayResult : OperationResult, _ValueArrayResult
{

#region Constructors

/// <summary>
/// Leaves ValueArray null, so ToString shows "(null)" when the result succeeded.
/// </summary>
public ValueArrayResult()
{
}



/// <summary>
/// Requires a non-null array.
/// </summary>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public ValueArrayResult([CanBeNull] object state, [NotNull] object[] valueArray)
: base(state)
{
	ContractUtils.RequiresNotNull(valueArray, "valueArray");
	ValueArray = valueArray;
}



/// <summary>
/// For failures, requires a non-null exception and an error code of zero or below, for example -5.
/// </summary>
public ValueArrayResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
: base(state, exception, errorCode)
{
	ContractUtils.RequiresNotNull(exception, "exception");
	Contract.Requires<ArgumentException>(errorCode <= 0, "errorCode <= 0");
}



/// <summary>
/// The two preconditions tie the exception to the code's sign. An exception needs a code of zero or
/// below, and no exception needs a code of zero or above. Zero is allowed either way.
/// </summary>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public ValueArrayResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] object[] valueArray)
: base(state, exception, errorCode)
{
	Contract.Requires<ArgumentException>((exception == null) || (errorCode <= 0),
		"(exception == null) || (errorCode <= 0)");
	Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0),
		"(exception != null) || (errorCode >= 0)");
	ValueArray = valueArray;
}

#endregion

#region Static operators

// KEEP IN SYNC with AssociatedValueCollectionEventArgs, PropertyValueCollectionEventArgs, ValueArrayResult and ValueCollectionResult!

[System.Diagnostics.Contracts.Pure]
public static bool operator ==([CanBeNull] ValueArrayResult first, [CanBeNull] ValueArrayResult second)
{
	// If it is the same reference, return true
	if (ReferenceEquals(first, second))
		return true;

	// If at least one of them is null, but they are not the same reference, they are not equal
	if (ReferenceEquals(first, null) || ReferenceEquals(second, null))
		return false;

	// Call the matching non-static Equals
	return first.Equals(second);
}



/// <summary>
/// Defined through == so the two operators never disagree, including when one or both sides are
/// null.
/// </summary>
[System.Diagnostics.Contracts.Pure]
public static bool operator !=([CanBeNull] ValueArrayResult first, [CanBeNull] ValueArrayResult second)
{
	return !(first == second);
}

#endregion

#region Properties

[Description("Gets a generic array of Object values that is a successful result of the operation.")]
[DefaultValue(null)]
[PropertyBehavior(true)]
[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
public object[] ValueArray
{
	// Read by GetHashCode, ToString and DisplayString; the setter is also reached through the COM
	// interface.
	[System.Diagnostics.Contracts.Pure]
	get;
	set;
}

#endregion

#region Object Members

/// <summary>
///   Determines whether this <see cref="ValueArrayResult" /> and a specified <see cref="ValueArrayResult" />
///   represent the same value.
/// </summary>
/// <returns>
///   <b>true</b>
///   if <b>this</b>
///   and <i>obj</i>
///   are equal; otherwise, <b>false</b>.
/// </returns>
[System.Diagnostics.Contracts.Pure]
public override bool Equals([CanBeNull] object obj)
{
	// An exact type match is required, so a derived instance never equals a base instance and the
	// comparison stays symmetric.
	if (obj == null || GetType() != obj.GetType())
		return false;
	return MembersEqual((ValueArrayResult) obj);
}



/// <summary>
///   Returns the hash code for this instance.
/// </summary>
/// <returns>
///   A 32-bit signed integer containing the hash code.
/// </returns>
[System.Diagnostics.Contracts.Pure]
public override int GetHashCode()
{
	// Hashes the elements rather than the array reference, so equal contents hash alike; a null
	// array adds 0.
	return base.GetHashCode() ^
		((ValueArray == null) ? 0 : ValueArray.HashCodeOfElements());
}



/// <summary>
///   Converts this operation result to a human-readable string.
/// </summary>
/// <returns>
///   A string that represents the current <see cref="ValueArrayResult" /> object.
/// </returns>
[System.Diagnostics.Contracts.Pure]
public override string ToString()
{
	// Failed results show only the base text; the array part is appended only on success.
	string text = base.ToString();
	if (!Succeeded)
		return text;
	// LongLength is used so very large arrays report their length correctly, for example "Array
	// (length = 4)".
	string textPart =
		(ValueArray == null) ? "(null)" : string.Format(System.Globalization.CultureInfo.CurrentCulture,
			"Array (length = {0})", ValueArray.LongLength);
	return text + "; " + textPart;
}

#endregion

#region _ValueArrayResult Members

/// <summary>
/// COM clients get the same text as ToString.
/// </summary>
string _ValueArrayResult.DisplayString
{
	[System.Diagnostics.Contracts.Pure]
	get
	{
		return ToString();
	}
}



/// <summary>
/// Stores the caller's array reference as given; ref only matches the COM signature.
/// </summary>
void _ValueArrayResult.SetValueArray(ref object[] valueArray)
{
	ValueArray = valueArray;
}



/// <summary>
/// Exposes the runtime type to COM, where the Object members are not reachable.
/// </summary>
Type _ValueArrayResult.GetType()
{
	return GetType();
}

#endregion

#region Member access methods

/// <summary>
///   Determines whether this instance and another specified <see cref="ValueArrayResult" /> object
///   have the same value.
/// </summary>
/// <param name="other">The second <see cref="ValueArrayResult" /> to test.</param>
/// <returns>
///   <b>true</b>
///   if the value of the <i>other</i>
///   parameter is the same as the value of this instance; otherwise, <b>false</b>.
/// </returns>
[System.Diagnostics.Contracts.Pure]
protected bool Equals([NotNull] ValueArrayResult other)
{
	// Requires a non-null argument.
	ContractUtils.RequiresNotNull(other, "other");
	return Equals((object)other);
}



/// <summary>
///   Determines whether the non-static members of this instance and another specified
///   <see cref="ValueArrayResult" /> object have the same value.
/// </summary>
/// <param name="valueArrayResult">The second <see cref="ValueArrayResult" /> to test.</param>
/// <returns>
///   <b>true</b>
///   if the value of the <i>valueArrayResult</i>
///   parameter has the same non-static members as this instance; otherwise, <b>false</b>.
/// </returns>
[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
[
	SuppressMessage(
		"Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
[System.Diagnostics.Contracts.Pure]
protected bool MembersEqual([NotNull] ValueArrayResult valueArrayResult)
{
	// Requires a non-null argument.
	ContractUtils.RequiresNotNull(valueArrayResult, "valueArrayResult");
	return base.MembersEqual(valueArrayResult) && ValueArray.ValueEquals(valueArrayResult.ValueArray);
}

#endregion

}
}
