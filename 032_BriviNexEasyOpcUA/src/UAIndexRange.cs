#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.UA.Sdk.Utilities;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA
{
#region Type UAIndexRange

/// <summary>
/// An index range. Determines a continuous span of elements for a single dimension of an array.
/// </summary>
#pragma warning disable 618
[Serializable]
[Designable]
[ComVisible(true)]
[ComDefaultInterface(typeof(_UAIndexRange))]
[ClassInterface(ClassInterfaceType.None)]
[Description("An index range. Determines a continuous span of elements for a single dimension of an array.")]
[SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
[Guid("761CC6CA-BE3D-4034-BD5E-17A63AA55BCF")]
[Instances("BriviNex.EasyOpcUAFactory.UAIndexRangeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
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
public sealed class UAIndexRange: _UAIndexRange, ISerializable, IXmlSerializable
#pragma warning restore 618
{

    #region Private Methods

    /// <summary>
    /// Determines whether the specified UAIndexRange instance is considered equal to another such instance.
    /// </summary>
    /// <param name="other">The instance to compare with this instance.</param>
    /// <returns>
    /// true if the value of the value parameter is the same as the value of this instance; otherwise, false.
    /// </returns>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    private bool Equals([NotNull] UAIndexRange other)
    {
    #region Contract

        ContractUtils.RequiresNotNull(other, "other");

        Contract.Ensures(Contract.Result<bool>() == (Minimum == other.Minimum && Maximum == other.Maximum));

    #endregion

        // Compares the logical bounds rather than the stored form, so two ranges with the same
        // bounds are equal.
        return Minimum == other.Minimum && Maximum == other.Maximum;
    }
    #region Contract invariant methods

    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // Every construction path goes through the public constructors or SetRange. Only the
        // constructors check the bounds for negative values.
        Contract.Invariant(_sdkNumericRange.Begin >= 0);
    }
    #endregion

    #endregion

    // Constructors and such

    /// <summary>
    /// Initializes a new instance of the UAIndexRange class, representing an index range specifying the single integer zero.
    /// </summary>
    #pragma warning disable 618
    public UAIndexRange()
    #pragma warning restore 618
        // ReSharper disable once IntroduceOptionalParameters.Global
        : this(0)
    {
    }

    /// <summary>
    /// Initializes a new instance of the UAIndexRange class, representing an index range specifying the given single integer.
    /// </summary>
    /// <param name="single">A single integer that the index range specifies.</param>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    public UAIndexRange(int single)
        : this(single, single)
    {
    #region Contract

        Contract.Requires<ArgumentOutOfRangeException>(single >= 0, "single >= 0");

    #endregion
    }

    /// <summary>
    /// Initializes a new instance of the UAIndexRange class, representing an index range with the given lower and upper bounds (minimum and maximum)
    /// </summary>
    /// <param name="minimum">Minimum of the range.</param>
    /// <param name="maximum">Maximum of the range.</param>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    public UAIndexRange(int minimum, int maximum)
    {
    #region Contract

        Contract.Requires<ArgumentOutOfRangeException>(minimum >= 0, "minimum >= 0");
        Contract.Requires<ArgumentOutOfRangeException>(maximum >= 0, "maximum >= 0");

    #endregion

        // Both bounds are validated above, but their order is not checked, so the minimum may
        // exceed the maximum.
        SetRange(minimum, maximum);
    }

    /// <summary>
    /// Initializes a new instance of the UAIndexRange class, copying it from another such instance.
    /// </summary>
    /// <param name="indexRange">The instance to copy.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    #pragma warning restore 618
    public UAIndexRange([NotNull] UAIndexRange indexRange)
        : this(indexRange.Minimum, indexRange.Maximum)
    {
    #region Contract

        ContractUtils.RequiresNotNull(indexRange, "indexRange");

    #endregion
    }

    /// <summary>
    /// Ensures that object can be deserialized without calling its constructor (DataContractSerializer-compliant).
    /// </summary>
    /// <param name="info">The serialization info.</param>
    /// <param name="context">The streaming context.</param>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    #pragma warning restore 618
    private UAIndexRange([NotNull] SerializationInfo info, StreamingContext context)
    {
    #region Contract

        ContractUtils.RequiresNotNull(info, "info");

    #endregion

        // Restores the state through SetRange, so a range stored with equal bounds comes back in
        // the single-index form. A missing "Minimum" or "Maximum" entry makes GetInt32 throw.
        SetRange(info.GetInt32("Minimum"), info.GetInt32("Maximum"));
    }

    /// <summary>
    /// Determines whether two specified instances of UAIndexRange are considered equal.
    /// </summary>
    /// <param name="indexRange1">The first instance to compare.</param>
    /// <param name="indexRange2">The second instance to compare.</param>
    /// <returns>True if the values of value1 and value2 are equal; otherwise, false.</returns>
    #pragma warning restore 618
    public static bool operator ==([CanBeNull] UAIndexRange indexRange1, [CanBeNull] UAIndexRange indexRange2)
    {
        // If both are null or both are the same instance, return true.
        if (ReferenceEquals(indexRange1, indexRange2))
            return true;

        // If one is null, but not both, return false.
        if (ReferenceEquals(indexRange1, null) || ReferenceEquals(indexRange2, null))
            return false;

        return indexRange1.Equals(indexRange2);
    }

    /// <summary>
    /// Determines whether two specified instances of UAIndexRange are not considered equal.
    /// </summary>
    /// <param name="indexRange1">The first instance to compare.</param>
    /// <param name="indexRange2">The second instance to compare.</param>
    /// <returns>True if the values of value1 and value2 are not equal; otherwise, false.</returns>
    #pragma warning restore 618
    public static bool operator !=([CanBeNull] UAIndexRange indexRange1, [CanBeNull] UAIndexRange indexRange2)
    {
        return !(indexRange1 == indexRange2);
    }

    /// <summary>
    /// Converts the value of this instance to its equivalent UAIndexRange representation.
    /// </summary>
    /// <returns>An instance.</returns>
    [NotNull]
    #pragma warning restore 618
    public static implicit operator UAIndexRange(int single)
    {
    #region Contract

        Contract.Requires<ArgumentOutOfRangeException>(single >= 0, "single >= 0");
        ContractUtils.EnsuresNotNullResult<UAIndexRange>();

    #endregion

        // Negative values are rejected by the contract above and never reach the constructor.
        return new UAIndexRange(single);
    }

    /// <summary>
    /// Creates an UAIndexRange from an SDK-defined NumericRange.
    /// </summary>
    /// <param name="sdkNumericRange">The SDK-defined numeric range.</param>
    /// <returns>The index range.</returns>
    [NotNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    internal static UAIndexRange FromNumericRange(Opc.Ua.NumericRange sdkNumericRange)
    {
    #region Contract

        ContractUtils.EnsuresNotNullResult<UAIndexRange>();
    #endregion
        // A single SDK index has a negative end value.
        if (sdkNumericRange.End < 0)
            return new UAIndexRange(sdkNumericRange.Begin);
        return new UAIndexRange(sdkNumericRange.Begin, sdkNumericRange.End);
    }

    /// <summary>
    /// Gets a value indicating whether the index range holds a single integer only.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    #pragma warning disable 618
    [Description("Determines whether the index range holds a single integer only.")]
    #pragma warning restore 618
    #pragma warning disable 618
    [DefaultValue(true)]
    public bool IsSingle
    {
        [SecuritySafeCritical]
        get
        {
            // A negative stored end marks the single-index form that SetRange produces whenever
            // the minimum equals the maximum.
            return NumericRangeUtilities.GetEnd(_sdkNumericRange) < 0;
        }
    }

    /// <summary>
    /// Minimum of the index range (i.e. lower bound).
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    #pragma warning disable 618
    [DefaultValue(0)]
    [Category("Bounds")]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [ValidValue(0)]
    [ValidValue(1)]
    [ValidValue(103103)]
    [ValidValue(int.MaxValue)]
    [Description("A minimum value of the range (i.e. a lower bound).")]
    [InvalidValue(-103103, typeof(ArgumentOutOfRangeException))]
    [PropertyBehavior(true)]
    #pragma warning restore 618
    public int Minimum
    {
        [SecuritySafeCritical]
        get
        {
            return NumericRangeUtilities.GetBegin(_sdkNumericRange);
        }
        #pragma warning restore 618
        #pragma warning disable 618 // disable "The member is deprecated" warning
        set
        #pragma warning restore 618 // restore "The member is deprecated" warning
        {
            // The current Maximum is read before the new minimum is stored. If the range was
            // single, Maximum reports the old begin, so setting Minimum from 3 to 1 on the single
            // index 3 yields the range 1:3.
            SetRange(value, Maximum);
        }
    }

    /// <summary>
    /// Maximum of the range (i.e. an upper bound).
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    #pragma warning disable 618
    [DefaultValue(0)]
    [Category("Bounds")]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-103103, typeof(ArgumentOutOfRangeException))]
    [ValidValue(0)]
    [ValidValue(1)]
    [ValidValue(103103)]
    [ValidValue(int.MaxValue)]
    [Description("A maximum value of the range (i.e. an upper bound).")]
    [PropertyBehavior(true)]
    [SuppressMessage("BriviNex.VSI", "CX5204:DefaultValuePrecludesMethods")]
    #pragma warning restore 618
    public int Maximum
    {
        [SecuritySafeCritical]
        get
        {
            // In the single-index form the stored end is negative, so the begin is returned
            // instead. This keeps Maximum equal to Minimum for a single index rather than exposing
            // the negative end marker.
            return IsSingle ? NumericRangeUtilities.GetBegin(_sdkNumericRange) : NumericRangeUtilities.GetEnd(_sdkNumericRange);
        }
        #pragma warning restore 618
        #pragma warning disable 618 // disable "The member is deprecated" warning
        set
        #pragma warning restore 618 // restore "The member is deprecated" warning
        {
            // The current Minimum is kept and paired with the new value. Setting Maximum equal to
            // Minimum collapses the range back to the single-index form.
            SetRange(Minimum, value);
        }
    }

    /// <summary>
    /// Number of elements specified by the index range.
    /// </summary>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    #pragma warning restore 618
    #pragma warning disable 618
    [Description("The number of elements specified by the range (Maximum - Minimum + 1).")]
    #pragma warning restore 618
    #pragma warning disable 618
    [DefaultValue(1)]
    public int Span
    {
        [SecuritySafeCritical]
        get
        {
            // Element count, Maximum - Minimum + 1. For example, 2:5 gives 4 and a single index
            // gives 1.
            return NumericRangeUtilities.GetCount(_sdkNumericRange);
        }
    }
    #region Overrides of Object

    /// <summary>
    /// Determines whether the specified instances is considered equal to the current instance.
    /// </summary>
    /// <param name="obj">The instance to compare with this instance.</param>
    /// <returns>
    /// true if the value of the value parameter is the same as the value of this instance; otherwise, false.
    /// </returns>
    #pragma warning restore 618
    public override bool Equals(object obj)
    {
        var item = obj as UAIndexRange;
        if (item == null)
            return false;

        return Equals(item);
    }

    /// <summary>
    /// Gets the hash code of this instance.
    /// </summary>
    /// <returns>The hash code.</returns>
    [SecuritySafeCritical]
    #pragma warning restore 618
    public override int GetHashCode()
    {
        // Hashes the stored SDK range. Because SetRange always normalizes equal bounds to the
        // single form, equal bounds produce the same stored form and therefore the same hash.
        return _sdkNumericRange.GetHashCode();
    }

    #endregion

    /// <summary>
    /// Sets the range.
    /// </summary>
    /// <param name="minimum">The minimum.</param>
    /// <param name="maximum">The maximum.</param>
    [SecuritySafeCritical]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [Description("Modifies the minimum and maximum of the range at the same time.")]
    #pragma warning restore 618
    public void SetRange(int minimum, int maximum)
    {
        // A range whose two bounds are equal is always stored in the single-index form, so Minimum
        // == Maximum and IsSingle hold together. For example, (5, 5) becomes the single index 5
        // and prints as "5", while (5, 7) keeps both bounds and prints as "5:7". Bounds are not
        // checked here, so callers other than the constructors must keep them non-negative to hold
        // the Begin >= 0 invariant.
        _sdkNumericRange = minimum == maximum ? NumericRangeUtilities.Create(minimum) : NumericRangeUtilities.Create(minimum, maximum);
    }

    /// <summary>
    /// Returns a string that represents the current index range.
    /// </summary>
    /// <returns>The string representation.</returns>
    [NotNull]
    #pragma warning restore 618
    public override string ToString()
    {
    #region Contract

        ContractUtils.EnsuresNotNullResult<string>();

    #endregion

        var s = _sdkNumericRange.ToString();
        // Gives the static checker the non-null result that the contract above requires.
        Contract.Assume(s != null);
        return s;
    }
    #region Implementation of ISerializable / IXmlSerializable

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    #pragma warning restore 618
    [SecurityCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        // The key names "Minimum" and "Maximum" must match those read back by the deserialization
        // constructor.
        info.AddValue("Minimum", Minimum);
        info.AddValue("Maximum", Maximum);
    }

    public XmlSchema GetSchema()
    {
        // Returning null here is the documented convention for IXmlSerializable.GetSchema.
        return null;
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    #pragma warning restore 618
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void ReadXml(XmlReader reader)
    {
        reader.MoveToContent();
        reader.ReadStartElement();
        // Minimum is assigned before Maximum, and each assignment goes through SetRange. The first
        // assignment pairs the new minimum with whatever maximum the instance held before, and the
        // second assignment settles the final pair.
        Minimum = reader.ReadElementContentAsInt("Minimum", XmlNs);
        // Elements are read by name and in this order, so the XML must list Minimum before
        // Maximum, in the XmlNs namespace. Any other order or namespace makes the reader throw.
        Maximum = reader.ReadElementContentAsInt("Maximum", XmlNs);
        reader.ReadEndElement();
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    #pragma warning restore 618
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void WriteXml(XmlWriter writer)
    {
        // The element names, order and namespace written here must match what ReadXml expects.
        writer.WriteElementStringAsInt("Minimum", XmlNs, Minimum);
        writer.WriteElementStringAsInt("Maximum", XmlNs, Maximum);
    }

    #endregion

    #region Private constants

    // The same namespace is used for both reading and writing the XML elements. If it is changed,
    // XML written before the change will no longer read.
    private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA";

    #endregion

    #region Private fields

    [SecuritySafeCritical]
    private NumericRange _sdkNumericRange;
    #endregion

    #region _UAIndexRange Members

    // COM clients see the same text that ToString returns.
    string _UAIndexRange.DisplayString
    {
        get
        {
            return ToString();
        }
    }

    Type _UAIndexRange.GetType()
    {
        return GetType();
    }
    #endregion
}

#endregion

}
