#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;

#endregion

[assembly: SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Scope = "member", Target = "BriviNex.EasyOpc.UA.UAIndexRangeList.#.ctor(System.Collections.Generic.IEnumerable`1<BriviNex.EasyOpc.UA.UAIndexRange>)")]
[assembly: SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Scope = "member", Target = "BriviNex.EasyOpc.UA.UAIndexRangeList.#OneDimension(System.Int32,System.Int32)")]
[assembly: SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Scope = "member", Target = "BriviNex.EasyOpc.UA.UAIndexRangeList.#Equals(System.Object)")]
[assembly: SuppressMessage("BriviNex.VSI.Templates", "CX7018:InitializeArraysUsingObjectInitializer", Scope = "member", Target = "BriviNex.EasyOpc.UA.UAIndexRangeList.#OneDimension(System.Int32)")]
[assembly: SuppressMessage("BriviNex.VSI.Templates", "CX7018:InitializeArraysUsingObjectInitializer", Scope = "member", Target = "BriviNex.EasyOpc.UA.UAIndexRangeList.#OneDimension(System.Int32,System.Int32)")]
[assembly: SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Scope = "member", Target = "BriviNex.EasyOpc.UA.UAIndexRangeList.TryParse(System.String,BriviNex.EasyOpc.UA.UAIndexRangeList@)", Justification = "Code is in BriviNex.BaseLib assembly, which is APTCA.")]
namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// List of index ranges.
/// </summary>
/// <remarks>
/// <para>
/// Index ranges can be used to identify the whole array, a single element of a structure or an array, or a single
/// range of indexes for arrays.
/// </para>
/// </remarks>
[System.ComponentModel.Description("List of index ranges. Can be used to identify the whole array, a single element of a structure or an array, or a single range of indexes for arrays.")]
[Serializable]
[ClassInterface(ClassInterfaceType.None)]
[Guid("92147D88-FA19-4C0A-B63E-9DCD30CE6DC4")]
[ComDefaultInterface(typeof(_UAIndexRangeList))]
[ComVisible(true)]
[BriviNex.BaseLib.Annotations.DesignableAttribute]
[System.Security.SecuritySafeCritical]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "This should inherit from an array or a collection, not from List.")]
[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible",
Justification = "A more tightly defined variant of UAIndexRangeList type (_UAIndexRangeList) is offered to COM clients.")]
[BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.UAIndexRangeListInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Instances(typeof(UAIndexRangeList))]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
// ReSharper disable once MustUseReturnValue
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(ExpandableObjectConverter))]
#if BRIVINEX_DEVELOPMENT
[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
#endif
public partial class UAIndexRangeList : List<UAIndexRange>, _UAIndexRangeList
{
    #region Constructors and destructor

    /// <summary>
    /// Initializes a new instance of the <see cref="UAIndexRangeList"/> class.
    /// </summary>
    public UAIndexRangeList()
    {
    }

    // Copy constructor (see Clone); the copy gets its own index ranges.
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAIndexRangeList([NotNull] UAIndexRangeList indexRangeList)
    {
        foreach (UAIndexRange indexRange in indexRangeList)
            Add(new UAIndexRange(indexRange));
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = "Code is in BriviNex.BaseLib assembly, which is APTCA.")]
    internal UAIndexRangeList(Opc.Ua.NumericRange sdkNumericRange)
    {
        // Check for empty.
        if (sdkNumericRange.Dimensions == 0)
        {
            return;
        }

        // A single range?
        if (sdkNumericRange.Dimensions == 1)
        {
            Add(UAIndexRange.FromNumericRange(sdkNumericRange));
            return;
        }

        // Multiple ranges - in SubRanges.
        foreach (var subRange in sdkNumericRange.SubRanges)
        {
            Add(UAIndexRange.FromNumericRange(subRange));
        }
    }

    #endregion // Constructors and destructor

    #region Public static properties

    /// <summary>
    /// Empty index range list.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    public static UAIndexRangeList Empty
    {
        get { return new UAIndexRangeList(); }
    }

    #endregion // Public static properties

    #region Public static methods

    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public static bool operator ==([CanBeNull] UAIndexRangeList left, [CanBeNull] UAIndexRangeList right)
    {
        return Equals(left, right);
    }

    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public static bool operator !=([CanBeNull] UAIndexRangeList left, [CanBeNull] UAIndexRangeList right)
    {
        return !Equals(left, right);
    }

    /// <summary>
    /// Create list containing a single integer.
    /// </summary>
    /// <param name="single">Integer to create the list with.
    /// For example, in case of an array of 1000 elements, specifying value of 1 will result
    /// in subsequent use of elements 0 to 999.
    /// </param>
    /// <returns>UAIndexRangeList instance that consists of a single integer.</returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    public static UAIndexRangeList OneDimension(int single)
    {
        Contract.Requires<ArgumentOutOfRangeException>(single >= 0);

        // Function result.
        UAIndexRangeList result;

        // Function body.
        result = new UAIndexRangeList { single };

        return result;
    }

    /// <summary>
    /// Create list containing a single range.
    /// </summary>
    /// <param name="minimum">An integer that specifies the minimum index of the range, inclusive.</param>
    /// <param name="maximum">An integer that specifies the maximum index of the range, inclusive.</param>
    /// <returns>UAIndexRangeList instance that consists of a single range.</returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    public static UAIndexRangeList OneDimension(int minimum, int maximum)
    {
        Contract.Requires<ArgumentOutOfRangeException>(minimum >= 0);
        Contract.Requires<ArgumentOutOfRangeException>(maximum >= 0);

            // Function result.
        UAIndexRangeList result;

        // Function body.
        result = new UAIndexRangeList { new UAIndexRange(minimum, maximum) };

        return result;
    }

    /// <summary>
    /// Converts the specified string to UAIndexRangeList equivalent.
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
    [NotNull]
    public static UAIndexRangeList Parse([NotNull] string formattedText)
    {
        Contract.Requires<ArgumentNullException>(formattedText != null, "formattedText");

        var parser = new BriviNex.EasyOpc.UA.Parsing.UAIndexRangeListParser();
        return parser.Parse(formattedText);
    }

    /// <summary>
    /// Parses the specified string to produce index range list.
    /// </summary>
    /// <param name="input">String to be parsed.</param>
    /// <param name="resultList">Result is stored here in case of success. In cases of failure, the value is <c>null</c>.</param>
    /// <returns>
    /// Error information in case of failure, <c>null</c> if successful.
    /// </returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
        MessageId = "1#")]
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Code is in BriviNex.BaseLib assembly, which is APTCA.")]
    public static BaseLib.IStringParsingError TryParse([NotNull] string input, [CanBeNull] out UAIndexRangeList resultList)
    {
        Contract.Requires<ArgumentNullException>(input != null, "input");

        var parser = new BriviNex.EasyOpc.UA.Parsing.UAIndexRangeListParser();
        return parser.TryParse(input, out resultList);
    }

    #endregion // Public static methods

    #region Public properties

    /// <summary>
    /// Total element count.
    /// </summary>
    [Description("A 32-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")]
    [DefaultValue(0)]
    public int ArrayLength
    {
        get { return unchecked((int) LongArrayLength); }
    }

    /// <summary>
    /// Gets the range as a string as defined in the OPC-UA specification.
    /// </summary>
    [Description("The index range list expressed as a string that conforms with OPC-UA numeric range string specification.")]
    [DefaultValue("")]
    public string AsString
    {
        get
        {
            return String.Join(",", (this).Select(range => range.ToString()));
        }
    }

    /// <summary>
    /// Gets or sets the number of elements that the list can hold without resizing.
    /// </summary>
    /// <remarks>
    /// This is a COM-visible property that hides base class's equivalent.
    /// </remarks>
#if BRIVINEX_DEVELOPMENT
    [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase",
        Justification = "Override of base class member, that does not need any permission upstream of the call.")]
#endif // BRIVINEX_DEVELOPMENT
    [Browsable(false)]
    [BaseLib.Testing.ValidValue(0)]
    [BaseLib.Testing.ValidValue(1)]
    [BaseLib.Testing.ValidValue(2000)]
    [BaseLib.Testing.PropertyBehavior(true)]
    [BaseLib.Testing.InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
    [BaseLib.Testing.InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [BaseLib.Testing.InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
    [DefaultValue(0)]
    [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Runtime.Serialization.IgnoreDataMemberAttribute")]
    [IgnoreDataMember]
    // ReSharper disable once RedundantOverridenMember
    public new int Capacity
    {
        get { return base.Capacity; }
        set
        {
            // ReSharper disable once RedundantNameQualifier
            Contract.Requires<ArgumentOutOfRangeException>(value >= Count, "Capacity is set to a value that is less than Count.");
            base.Capacity = value;
        }
    }

    [Description("The rank of the index range list, the number of elements contained in the list.")]
    [DefaultValue(0)]
    // ReSharper disable once RedundantOverridenMember
    public new int Count
    {
        get { return base.Count; }
    }

    [DefaultValue(0)]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "long")]
    [Description("A 64-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")]
    public long LongArrayLength
    {
        get
        {
            if (Count == 0)
            {
                return 0;
            }

            // Note the result cannot meaningfully overflow (given current OPC implementation design).
#pragma warning disable 1634
#pragma warning disable 1691
#pragma warning disable 618
            return this.Aggregate(1L, (current, indexRange) => current * indexRange.Span);
#pragma warning restore 618
#pragma warning restore 1691
#pragma warning restore 1634
        }
    }

    #endregion // Public properties

    #region Public methods

    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    public UAIndexRangeList Clone()
    {
        return new UAIndexRangeList(this);
    }


    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// true if the specified object is equal to the current object; otherwise, false.
    /// </returns>
    public override bool Equals([CanBeNull] object obj)
    {
        // http://msdn.microsoft.com/library/ms173147(v=VS.80).aspx

        if (ReferenceEquals(null, obj))
        {
            return false;
        }
        if (ReferenceEquals(this, obj))
        {
            return true;
        }
        if (obj.GetType() != GetType())
        {
            return false;
        }
        return Equals((UAIndexRangeList)obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object"/>.
    /// </returns>
    public override int GetHashCode()
    {
        return this.HashCodeOfElements();
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    [NotNull]
    public override string ToString()
    {
        return "[" + String.Join(", ", this.Select(range => range.ToString())) + "]";
    }

    #endregion // Public methods

    #region Private and internal methods

    #region _UAIndexRangeList members

    void _UAIndexRangeList.Add(object item)
    {
        Contract.Requires<ArgumentNullException>(item != null, "item");

        Add((UAIndexRange)item);
    }

    bool _UAIndexRangeList.Contains(object item)
    {
        Contract.Requires<ArgumentNullException>(item != null, "item");

        return Contains((UAIndexRange)item);
    }

    IEnumerator _UAIndexRangeList.GetEnumerator()
    {
        return GetEnumerator();
    }

    int _UAIndexRangeList.IndexOf(object item)
    {
        Contract.Requires<ArgumentNullException>(item != null, "item");

        return IndexOf((UAIndexRange)item);
    }

    void _UAIndexRangeList.Insert(int index, object item)
    {
        Contract.Requires<ArgumentNullException>(item != null, "item");

        Insert(index, (UAIndexRange)item);
    }

    bool _UAIndexRangeList.Remove(object item)
    {
        Contract.Requires<ArgumentNullException>(item != null, "item");

        return Remove((UAIndexRange)item);
    }


    #endregion // _UAIndexRangeList members

    /// <summary>
    /// Determines whether the specified value is equal to the current value
    /// </summary>
    /// <returns>
    /// true if the specified value is equal to the current value; otherwise, false.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    protected bool Equals([NotNull] UAIndexRangeList other)
    {
        Contract.Requires<ArgumentNullException>(other != null, "other");

        return this.SequenceEqual(other);
    }


    [CanBeNull]
    internal string ToSdkIndexRangeString()
    {
        // We rely on the IndexRange SDK implementation to immediately spot any format problems.
        return Count == 0 ? null : AsString;
    }

    #endregion // Private and internal methods
}

}
