using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;


namespace BriviNex.BaseLib.OperationModel
{

/// <summary>
/// Holds result of an operation in form of an array of generic <see cref="object"/> values.
/// </summary>
[MembersFrom(typeof(_OperationResult))]
[ComDefaultInterface(typeof(_ValueArrayResult))]
[ClassInterface(ClassInterfaceType.None)]
[Guid("C5599E14-8118-48A3-966C-B373FBFADD07")]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[ComVisible(true), CLSCompliant(true)]
[Serializable]
[Description("Holds result of an operation in form of an array of generic Object values.")]
[Instances("BriviNex.BaseLibFactory.OperationModel.ValueArrayResultInstances, BriviNex.BaseLibFactory")]
[SuppressMessage("Microsoft.Contracts", "CC1080")]
public class ValueArrayResult : OperationResult, _ValueArrayResult
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueArrayResult"/> class
    /// describing a successful operation.
    /// </summary>
    public ValueArrayResult()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueArrayResult"/> class
    /// describing a successful operation.
    /// </summary>
    /// <param name="state">A generic state object that you can pass to this constructor,
    /// and that will be then stored in the result.
    /// This can later be retrieved via the <see cref="OperationResult.State"/> property.
    /// </param>
    /// <param name="valueArray">An array of <see cref="object" /> values obtained
    /// as a successful result of the operation.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    // ReSharper disable once VirtualMemberCallInConstructor
    public ValueArrayResult([CanBeNull] object state, [NotNull] object[] valueArray)
        : base(state)
    {
        // The success constructor rejects a null array; use the four-argument constructor to store
        // null.
        Requires.NotNull(valueArray, nameof(valueArray));
        this.ValueArray = valueArray;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueArrayResult"/> class
    /// describing a failed operation with an associated <see cref="Exception" />.
    /// </summary>
    /// <param name="state">A generic state object that you can pass to this constructor,
    /// and that will be then stored in the result.
    /// This can later be retrieved via the <see cref="OperationResult.State"/> property.
    /// </param>
    /// <param name="exception">The <see cref="Exception" /> instance representing the error condition.</param>
    /// <param name="errorCode">A code that identifies the error condition. You can map this value to an appropriate
    /// enumerated type.</param>
    public ValueArrayResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
        : base(state, exception, errorCode)
    {
        Requires.NotNull(exception, nameof(exception));
        // A failed result must carry a zero or negative error code.
        Requires.Argument(errorCode <= 0, null, "errorCode <= 0");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueArrayResult"/> class
    /// describing an operation result.
    /// </summary>
    /// <param name="state">A generic state object that you can pass to this constructor,
    /// and that will be then stored in the result.
    /// This can later be retrieved via the <see cref="OperationResult.State"/> property.
    /// </param>
    /// <param name="exception">Either the <see langword="null" /> value (in case the operation succeeded), or the
    /// <see cref="Exception" /> instance representing the error condition.</param>
    /// <param name="errorCode">A code that identifies the error condition. You can map this value to an appropriate
    /// enumerated type. Must be less than or equal to <c>0</c>, if <paramref name="exception" /> is not
    /// <see langword="null"/>, and must be greater than or equal to <c>0</c>, if <paramref name="exception" /> is
    /// <see langword="null"/>.</param>
    /// <param name="valueArray">An array of <see cref="object" /> values obtained
    /// as a successful result of the operation (it must be <see langword="null" />, if
    /// <paramref name="exception" /> is not <see langword="null"/>).</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    // ReSharper disable once VirtualMemberCallInConstructor
    public ValueArrayResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] object[] valueArray)
        : base(state, exception, errorCode)
    {
        // Together these two checks tie the sign of the code to the outcome: with an exception the
        // code is at most 0, without one it is at least 0, so 0 is valid either way.
        Requires.Argument((exception == null) || (errorCode <= 0), null, "(exception == null) || (errorCode <= 0)");
        Requires.Argument((exception != null) || (errorCode >= 0), null, "(exception != null) || (errorCode >= 0)");
        // Unlike the two-argument constructor, this one accepts a null array and does not check
        // that it is null on failure.
        this.ValueArray = valueArray;
    }

    public static bool operator ==([CanBeNull] ValueArrayResult first, [CanBeNull] ValueArrayResult second)
    {
        // Two nulls are equal, one null never equals a non-null, and everything else falls through
        // to value equality.
        return ReferenceEquals(first, second) || !ReferenceEquals(first, null) && !ReferenceEquals(second, null) && first.Equals(second);
    }

    public static bool operator !=([CanBeNull] ValueArrayResult first, [CanBeNull] ValueArrayResult second)
    {
        return !(first == second);
    }

    /// <summary>
    /// Gets an array of generic <see cref="object" /> values is a result of the underlying operation.
    /// </summary>
    /// <remarks>
    /// <para>
    ///   This property will contain an array of <see cref="object" /> values obtained from the underlying operation,
    ///   if the operation has concluded successfully.
    /// </para>
    /// <para>
    ///   If the operation has not completed successfully (i.e., if the <see cref="OperationResult.Succeeded" />
    ///   property is <see langword="false" />), the property will contain the value <see langword="null" />.
    /// </para>
    /// </remarks>
    [Description("Gets a generic array of Object values that is a successful result of the operation.")]
    [DefaultValue((string) null)]
    [PropertyBehavior(true)]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    public object[] ValueArray
    {
        get;
        set;
    }

    public override bool Equals([CanBeNull] object obj)
    {
        // The exact runtime type must match, so a derived result never equals a plain one even
        // with the same values.
        if ( obj == null || GetType() != obj.GetType() )
            return false;
        else
            return MembersEqual((ValueArrayResult) obj);
    }

    public override int GetHashCode()
    {
        // Combines the base hash with an element-wise hash so that results with equal array
        // contents hash alike, matching the value comparison in MembersEqual.
        return base.GetHashCode() ^ (this.ValueArray == null ? 0 : this.ValueArray.HashCodeOfElements());
    }

    public override string ToString()
    {
        string baseString = base.ToString();
        // Failed results show only the base text; the array part is added only on success.
        if ( !this.Succeeded )
            return baseString;
        // LongLength is used, so the text reads, for example, "Array (length = 5)"; a null array
        // reads "(null)".
        string specificString = (this.ValueArray != null ? string.Format(CultureInfo.CurrentCulture, "Array (length = {0})", this.ValueArray.LongLength) : "(null)");
        return baseString + "; " + specificString;
    }

    #region _ValueArrayResult Members

    string _ValueArrayResult.DisplayString
    {
        get { return this.ToString(); }
    }

    /// <summary>
    /// The COM caller passes the array by reference; only the reference is stored.
    /// </summary>
    void _ValueArrayResult.SetValueArray(ref object[] valueArray)
    {
        this.ValueArray = valueArray;
    }

    #endregion

    /// <summary>
    /// Indicates whether the current object is equal to the specified object.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns><c>true</c> if the current object is equal to the specified object; otherwise <c>false</c>.</returns>
    /// <remarks>
    /// The members defining uniqueness of an instance of this type give the members to which you must compare
    /// for equality.
    /// </remarks>
    protected bool Equals([NotNull] ValueArrayResult other)
    {
        Requires.NotNull(other, nameof(other));
        return this.MembersEqual(other);
    }

    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] ValueArrayResult valueArrayResult)
    {
        Requires.NotNull(valueArrayResult, nameof(valueArrayResult));

        // Arrays are compared by value through ValueEquals rather than by reference, after the
        // base members match.
        bool result =
            base.MembersEqual(valueArrayResult) && ObjectUtilities.ValueEquals(valueArrayResult.ValueArray, this.ValueArray);
        return result;
    }

    #region _ValueArrayResult Members

    /// <summary>
    /// Exposes the runtime type through the COM interface, where the inherited GetType is not
    /// reachable.
    /// </summary>
    Type _ValueArrayResult.GetType()
    {
        return this.GetType();
    }

    #endregion
}

}
