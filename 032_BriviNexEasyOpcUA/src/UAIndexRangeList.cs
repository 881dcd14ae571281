#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Sdk.Utilities;

namespace BriviNex.EasyOpc.UA
{

#region Type UAIndexRangeList

/// <summary>
/// List of index ranges. Can be used to identify the whole array, a single element of a structure or an array, or a single range of indexes for arrays.
/// </summary>
#pragma warning disable 618
[Serializable]
[Designable]
[ComVisible(true)]
[Guid("92147D88-FA19-4C0A-B63E-9DCD30CE6DC4")]
[ComDefaultInterface(typeof(_UAIndexRangeList))]
[ClassInterface(ClassInterfaceType.None)]
[Description("List of index ranges. Can be used to identify the whole array, a single element of a structure or an array, or a single range of indexes for arrays.")]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Instances("BriviNex.EasyOpcUAFactory.UAIndexRangeListInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UAIndexRangeList))]
[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
#pragma warning restore 618
[SecuritySafeCritical]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#pragma warning disable 618
public class UAIndexRangeList: List<UAIndexRange>, _UAIndexRangeList
#pragma warning restore 618
{
    #region _UAIndexRangeList Members

    void _UAIndexRangeList.Add(object item)
    {
        // A cast failure throws InvalidCastException to the COM caller when the item is not a
        // UAIndexRange. The same applies to the other object-typed members below.
        Add((UAIndexRange)item);
    }

    bool _UAIndexRangeList.Contains(object item)
    {
        return Contains((UAIndexRange)item);
    }

    IEnumerator _UAIndexRangeList.GetEnumerator()
    {
    #region Contract

        ContractUtils.EnsuresNotNullResult<IEnumerator>();

    #endregion

        // Boxes the struct enumerator of List<T> so that COM clients get a non-generic
        // IEnumerator.
        var dispatchedEnumerator = (IEnumerator)GetEnumerator();
        Contract.Assume(dispatchedEnumerator != null);
        return dispatchedEnumerator;
    }

    int _UAIndexRangeList.IndexOf(object item)
    {
        return IndexOf((UAIndexRange)item);
    }

    void _UAIndexRangeList.Insert(int index, object item)
    {
        Insert(index, (UAIndexRange)item);
    }

    bool _UAIndexRangeList.Remove(object item)
    {
        return Remove((UAIndexRange)item);
    }

    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    protected bool Equals([NotNull] UAIndexRangeList other)
    {
    #region Contract

        ContractUtils.RequiresNotNull(other, "other");

        Contract.Ensures(Contract.Result<bool>() == (Enumerable.SequenceEqual(this, other)));

    #endregion

        // Lists are equal only when they hold equal ranges in the same order, using UAIndexRange
        // equality. For example, "1,2" does not equal "2,1".
        return Enumerable.SequenceEqual(this, other);
    }

    #endregion

    /// <summary>
    /// An instance that represents whole array (no indexes are specified).
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    #pragma warning restore 618
    public static UAIndexRangeList Empty
    {
        get
        {
        #region Contract

            ContractUtils.EnsuresNotNullResult<UAIndexRangeList>();

        #endregion

            // A new instance is created on every call, so callers that modify the list do not
            // change what later callers receive.
            return new UAIndexRangeList();
        }
    }

    /// <summary>
    /// Determines whether specified instances are considered equal.
    /// </summary>
    /// <param name="left">The first instance to compare.</param>
    /// <param name="right">The second instance to compare.</param>
    /// <returns>True if the values of <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, false.</returns>
    #pragma warning restore 618
    // ReSharper disable once PossibleNullReferenceException
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public static bool operator ==([CanBeNull] UAIndexRangeList left, [CanBeNull] UAIndexRangeList right)
    {
        // Static object.Equals handles a null on either side before calling the virtual Equals
        // override.
        return Equals(left, right);
    }

    /// <summary>
    /// Determines whether specified instances are not considered equal.
    /// </summary>
    /// <param name="left">The first instance to compare.</param>
    /// <param name="right">The second instance to compare.</param>
    /// <returns>True if the values of <paramref name="left" /> and <paramref name="right" /> are not equal; otherwise, false.</returns>
    #pragma warning restore 618
    // ReSharper disable once PossibleNullReferenceException
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public static bool operator !=([CanBeNull] UAIndexRangeList left, [CanBeNull] UAIndexRangeList right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UAIndexRangeList" /> class.
    /// </summary>
    #pragma warning restore 618
    public UAIndexRangeList()
    {
    }

    /// <summary>
    /// Parses the specified formatted text.
    /// </summary>
    /// <param name="formattedText">The formatted text to parse.</param>
    /// <returns>Index range list instance representing the specified text.</returns>
    #pragma warning restore 618
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    public static UAIndexRangeList Parse([NotNull] string formattedText)
    {
    #region Contract

        ContractUtils.EnsuresNotNullResult<UAIndexRangeList>();

        ContractUtils.RequiresNotNull(formattedText, "formattedText");

    #endregion

        var indexRangeList = new UAIndexRangeList();
        // Throws a null reference error before anything is built if formattedText is null.
        var sdkIndexRangeList = IndexRangeUtilities.Parse(formattedText);
        foreach (var sdkIndexRange in sdkIndexRangeList)
        {
            // For a single index the SDK end value is negative, so the begin value is used as the
            // maximum in that case.
            var indexRange = new UAIndexRange(sdkIndexRange.Begin,
                (sdkIndexRange.End < 0) ? sdkIndexRange.Begin : sdkIndexRange.End);
            indexRangeList.Add(indexRange);
        }
        return indexRangeList;
    }

    /// <summary>
    /// A 32-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.
    /// </summary>
    #pragma warning disable 618
    [DefaultValue(0)]
    [Description("A 32-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")]
    public int ArrayLength
    {
        get
        {
            // Unchecked cast of the 64-bit product. A value above int.MaxValue wraps rather than
            // throwing.
            return (int)LongArrayLength;
        }
    }

    /// <summary>
    /// The index range list expressed as a string that conforms with OPC-UA numeric range string specification.
    /// </summary>
    #pragma warning restore 618
    [DefaultValue("")]
    #pragma warning disable 618
    [Description("The index range list expressed as a string that conforms with OPC-UA numeric range string specification.")]
    public string AsString
    {
        [NotNull]
        get
        {
        #region Contract

            ContractUtils.EnsuresNotNullResult<string>();

        #endregion

            // Dimensions are joined with commas in list order. For example, the single index 3
            // followed by 0:4 gives "3,0:4", and an empty list gives "".
            var s = string.Join(",", this.Select(range => range.ToString()));
            Contract.Assume(s != null);
            return s;
        }
    }

    /// <summary>
    /// Gets or sets the capacity.
    /// </summary>
    #pragma warning restore 618
    #pragma warning disable 618
    [Browsable(false)]
    [DefaultValue(0)]
    [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [ValidValue(0)]
    [ValidValue(1)]
    [ValidValue(2000)]
    [PropertyBehavior(true)]
    [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
    [IgnoreDataMember]
    #pragma warning restore 618
    public int Capacity
    {
        set
        {
        #region Contract

            Contract.Requires<ArgumentOutOfRangeException>(value >= Count, "Capacity is set to a value that is less than Count.");

        #endregion
        }
    }

    /// <summary>
    /// The rank of the index range list, the number of elements contained in the list.
    /// </summary>
    #pragma warning restore 618
    #pragma warning disable 618
    [DefaultValue(0)]
    [Description("The rank of the index range list, the number of elements contained in the list.")]
    public int Count
    {
        get
        {
            return base.Count;
        }
    }

    /// <summary>
    /// A 64-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
    #pragma warning restore 618
    #pragma warning disable 618
    [DefaultValue(0)]
    [Description("A 64-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")]
    public long LongArrayLength
    {
        get
        {
            // If the index range specifies no index (whole array), return 0
            if (this.Count == 0)
                return 0;

            // The product of all spans is computed in 64 bits so that large multi-dimensional
            // ranges do not wrap. For example, 0:9 followed by 0:4 gives 10 * 5 = 50.
            return this.Aggregate(1L, (current, indexRange) => current * indexRange.Span);
        }
    }

    /// <summary>
    /// Creates a copy of this instance.
    /// </summary>
    /// <returns>A copy of this instance.</returns>
    [NotNull]
    #pragma warning restore 618
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public UAIndexRangeList Clone()
    {
    #region Contract

        ContractUtils.EnsuresNotNullResult<UAIndexRangeList>();

    #endregion

        var indexRangeList = new UAIndexRangeList();
        foreach (var indexRange in this)
        {
            // Each range is copied so that later changes to the clone's ranges do not affect this
            // list.
            var indexRangeCopy = new UAIndexRange(indexRange);
            indexRangeList.Add(indexRangeCopy);
        }
        return indexRangeList;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current index rang list.
    /// </summary>
    /// <param name="obj">The object to compare.</param>
    /// <returns>True if the specified object  is equal to the current object; otherwise, false.</returns>
    #pragma warning restore 618
    public override bool Equals([CanBeNull] object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Requires the exact same runtime type, so a derived list never equals a base list that
        // holds the same ranges.
        if (obj.GetType() != GetType()) return false;
        return Equals((UAIndexRangeList) obj);
    }

    /// <summary>
    /// Gets the hash code of this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    #pragma warning restore 618
    public override int GetHashCode()
    {
        // Built from the elements, which keeps it consistent with the element-wise Equals.
        return this.HashCodeOfElements();
    }

    /// <summary>
    /// Returns a string that represents the current UAIndexRangeList.
    /// </summary>
    /// <returns>A string that represents the current UAIndexRangeList.</returns>
    [NotNull]
    #pragma warning restore 618
    public override string ToString()
    {
    #region Contract

        ContractUtils.EnsuresNotNullResult<string>();

    #endregion

        return AsString;
    }

    /// <summary>
    /// Converts this index range list into a string that can be passed to SDK.
    /// </summary>
    /// <returns>The string. Null means whole array.</returns>
    [CanBeNull]
    internal string ToSdkIndexRangeString()
    {
        // The SDK takes null, not an empty string, to mean the whole array. An empty list would
        // otherwise produce "" through AsString.
        return Count == 0 ? null : AsString;
    }
}

#endregion

}
