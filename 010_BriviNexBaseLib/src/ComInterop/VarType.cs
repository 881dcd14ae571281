#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

using JetBrains.Annotations;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
#endregion

namespace BriviNex.BaseLib.ComInterop
{
#pragma warning disable 1591

/// <summary>
/// Data type specifications used in COM. Contains .NET equivalents of COM VARTYPE.
/// </summary>
[Serializable]
[Designable]
[CLSCompliant(true)]
[TypeConverter(typeof (VarTypeConverter))]
[Editor("BriviNex.BaseLib.Forms.Design.VarTypeEditor, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof (System.Drawing.Design.UITypeEditor))]
[TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[InstancesAttribute("BriviNex.BaseLibFactory.ComInterop.VarTypeInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Description("Data type specifications used in COM. Contains .NET equivalents of COM VARTYPE.")]
[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
[Guid("7235EA30-9362-42BC-913A-E1BB1AD850DC")]
[ComDefaultInterface(typeof (_VarType))]
[ComVisible(true)]
#pragma warning restore 1591
[SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
public sealed partial class VarType :
///////////////////////
// Interfaces:
	_VarType,
#pragma warning disable 1591
	INotifyPropertyChanged, INotifyPropertyChanging,
#pragma warning restore 1591
        ISerializable,
        IStandardNamed,
        IXmlSerializable
{
    // Both WriteXml and ReadXml must use this namespace. ReadElementContentAsInt only accepts a
    // NumericalValue element in exactly this namespace.
    private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.BaseLib.ComInterop";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VarTypes _internalValue;

    #region Construction

    /// <summary>
    /// Default constructor. Constructs the object with the default value.
    /// </summary>
    public VarType()
        : this(DefaultInternalValue)
    {
    }

    /// <summary>
    /// Copy constructor. Constructs the object by copying the data from another object.
    /// </summary>
    /// <param name="varType"> The object from which the data are copied. </param>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public VarType([NotNull] VarType varType)
        : this(varType.InternalValue)
    {
        ContractUtils.RequiresNotNull(varType, "varType");
    }

    /// <summary>
    /// Constructs the object with the specified value of the <see cref="InternalValue"/> property.
    /// </summary>
    /// <param name="internalValue"></param>
    public VarType(VarTypes internalValue)
    {
        // The accepted range is 0 to 0xFFFF inclusive. With contract checking on, -1 or 0x10000
        // throws ArgumentOutOfRangeException.
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue((int) internalValue));
        _internalValue = internalValue;
    }

    /// <summary>
    /// Constructs the object with the specified value of the <see cref="NumericalValue"/> property.
    /// </summary>
    /// <param name="numericalValue"> </param>
    [ContractVerification(false)]
    public VarType(int numericalValue)
        : this((VarTypes) numericalValue)
    {
        // The chained constructor has already checked the same range on the cast value before this
        // line runs.
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue(numericalValue));
    }

    #endregion

    /// <summary>
    /// Object invariant
    /// </summary>
    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        Contract.Invariant(IsValidTypeValue((int) _internalValue));
    }

    // Lazy<T> in its default mode builds the name table once, on first use, even when threads
    // race. Later calls reuse it.
    [NotNull]
    private static readonly Lazy<INamedValues> LazyStandardNamedValues =
        new Lazy<INamedValues>(
            () => new EnumNamedValues(typeof (VarTypes))
        );
    /// Class invariant
    [ContractInvariantMethod]
    [UsedImplicitly]
    private static void ClassInvariant()
    {
        Contract.Invariant(LazyStandardNamedValues != null);
    }

    // Deserialization constructor for ISerializable. The key "NumericalValue" must match the one
    // written in GetObjectData. The event fields are NonSerialized, so no handlers exist yet and
    // the setter raises nothing here.
    private VarType([NotNull] SerializationInfo info, StreamingContext context)
    {
        ContractUtils.RequiresNotNull(info, "info");
        NumericalValue = info.GetInt32("NumericalValue");
    }


    /// <summary>
    /// Returns true if values of both arguments are equal.
    /// </summary>
    /// <param name="left"> </param>
    /// <param name="right"> </param>
    public static bool operator ==([CanBeNull] VarType left, [CanBeNull] VarType right)
    {
        // This also covers both arguments being null, which compare equal.
        if (ReferenceEquals(left, right))
        {
            return true;
        }
        // Exactly one side is null here, so the values cannot be equal.
        if ((ReferenceEquals(left, null)) || (ReferenceEquals(right, null)))
        {
            return false;
        }

        return left.Equals(right);
    }

    /// <summary>
    /// Returns true if values of both arguments are not equal.
    /// </summary>
    /// <param name="left"> </param>
    /// <param name="right"> </param>
    public static bool operator !=([CanBeNull] VarType left, [CanBeNull] VarType right)
    {
        return !(left == right);
    }

    /// <summary>
    /// Converts an integer <paramref name="numericalValue"/> to a <see cref="VarType"/> object.
    /// </summary>
    /// <param name="numericalValue"> </param>
    [NotNull]
    public static implicit operator VarType(int numericalValue)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue(numericalValue));
        ContractUtils.EnsuresNotNullResult<VarType>();
        // The cast is unchecked, so any in-range int is accepted even without a named enum member.
        // For example, 8192 + 3 = 8195 (array of I4).
        return new VarType((VarTypes) numericalValue);
    }

    /// <summary>
    /// Converts a <see cref="VarTypes"/> enumeration <paramref name="internalValue"/> to a <see cref="VarType"/> object.
    /// </summary>
    /// <param name="internalValue"> </param>
    [NotNull]
    public static implicit operator VarType(VarTypes internalValue)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue((int) internalValue));
        ContractUtils.EnsuresNotNullResult<VarType>();

        return new VarType(internalValue);
    }

    /// <summary>
    /// Converts an <paramref name="numericalValue"/> to a <see cref="VarType"/> object.
    /// </summary>
    /// <param name="numericalValue"></param>
    [NotNull]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    public static VarType FromInt32(
        int numericalValue)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue(numericalValue));
        ContractUtils.EnsuresNotNullResult<VarType>();

        // Relies on the implicit int conversion above.
        return numericalValue;
    }

    /// <summary>
    /// Converts an <paramref name="internalValue"/> to a <see cref="VarType"/> object.
    /// </summary>
    /// <param name="internalValue"></param>
    [NotNull]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Var")]
    public static VarType FromVarTypes(
        VarTypes internalValue)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue((int) internalValue));
        ContractUtils.EnsuresNotNullResult<VarType>();

        return internalValue;
    }

    /// <summary>
    /// Converts a <see cref="System.Type"/> to a <see cref="VarType"/> object.
    /// </summary>
    /// <param name="type"></param>
    [CanBeNull]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    public static VarType FromType(
        [CanBeNull] Type type)
    {
        // A null type gives null rather than an exception. Types with no mapping give Empty.
        return (type == null ? null : VarTypeUtilities.VarTypeFromType(type));
    }

    /// <summary>
    /// Validates whether the specified int value has a corresponding enumerator on the VarTypes enumeration.
    /// </summary>
    /// <param name="numericalValue"> </param>
    [System.Diagnostics.Contracts.Pure]
    [JetBrains.Annotations.Pure]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    public static bool IsValidTypeValue(int numericalValue)
    {
        // Note: hardcoded constant here is okay.
        return (numericalValue >= 0) && (numericalValue <= 0xFFFF);
    }

    /// <summary>
    /// The string representation of the default value of the type.
    /// </summary>
    public const string DefaultAsString = "Empty";

    /// <summary>
    /// The internal value of the default value of the type.
    /// </summary>
    public const VarTypes DefaultInternalValue = VarTypes.Empty;

    /// <summary>
    /// The numerical value of the default value of the type.
    /// </summary>
    public const int DefaultNumericalValue = 0;

    [NotNull]
    private static INamedValues StandardNamedValues
    {
        get
        {
      ContractUtils.EnsuresNotNullResult<INamedValues>();
      return LazyStandardNamedValues.Value;
        }
    }

    /// <summary>
    /// The data type specification as an enumerated value.
    /// </summary>
    /// <remarks>
    /// This property is just syntactic sugar for <see cref="NumericalValue"/> caller side and should be correctly interpreted.
    /// </remarks>
    [RefreshProperties(RefreshProperties.All)]
    [Description("The enumerated value of the data type.")]
    [PropertyBehavior(true)]
    [XmlIgnore]
    [DefaultValue(DefaultInternalValue)]
    public VarTypes InternalValue
    {
        get
        {
            return _internalValue;
        }
        set
        {
            // Assigning the current value raises no events.
            if (value == _internalValue)
            {
                return;
            }

            // The handler is copied to a local, so a concurrent unsubscribe between the null check
            // and the call cannot make it null.
            PropertyChangingEventHandler changingEvent = propertyChanging;
            if (changingEvent != null)
            {
                // Changing is raised before the store, so handlers still see the old value.
                changingEvent(this, new PropertyChangingEventArgs("InternalValue"));
            }

            _internalValue = value;

            PropertyChangedEventHandler changedEvent = propertyChanged;
            if (changedEvent != null)
            {
                // Only "InternalValue" is reported, although NumericalValue reads the same field.
                // RefreshProperties.All makes a property grid re-read both.
                changedEvent(this, new PropertyChangedEventArgs("InternalValue"));
            }
        }
    }

    /// <summary>
    /// The numerical value of the <see cref="VarTypes"/> enumeration.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    [Description("The numerical (integer) value of the data type.")]
    [PropertyBehavior(true)]
    [ValidValue(0)] // Empty
    [ValidValue(8192 + 3)] // Array of I4
    [InvalidValue(0x10000, typeof (ArgumentOutOfRangeException))] // Value outside the allowed range
    [ValidValue(2)]
    [InvalidValue(-1, typeof (ArgumentOutOfRangeException))]
    [ContractVerification(false)]
    [DefaultValue(DefaultNumericalValue)]
    public int NumericalValue
    {
        get
        {
            return (int) _internalValue;
        }
        set
        {
            if (!IsValidTypeValue(value))
            {
                throw new ArgumentOutOfRangeException("value");
            }

            // Compares through the getter, so an equal int raises no events.
            if (value == NumericalValue)
            {
                return;
            }

            PropertyChangingEventHandler changingEvent = propertyChanging;
            if (changingEvent != null)
            {
                changingEvent(this, new PropertyChangingEventArgs("NumericalValue"));
            }

            // Stores the int as is, flag bits included.
            _internalValue = (VarTypes) value;

            PropertyChangedEventHandler changedEvent = propertyChanged;
            if (changedEvent != null)
            {
                changedEvent(this, new PropertyChangedEventArgs("NumericalValue"));
            }
        }
    }

    #region Object methods

    /// <summary>
    /// Determines whether two objects are equal.
    /// </summary>
    /// <param name="obj"> </param>
    public override bool Equals(object obj)
    {
        // The exact runtime type must match. A null or any other type gives false.
        if (obj == null || GetType() != obj.GetType())
        {
            return false;
        }

        var objectToCompare = (VarType) obj;

        // Equality is by code only. GetHashCode hashes the same field, so equal objects hash
        // equally.
        return objectToCompare._internalValue == _internalValue;
    }

    /// <summary>
    /// Returns <see cref="VarType.InternalValue"/> as a string.
    /// </summary>
    [NotNull]
    public override string ToString()
    {
      ContractUtils.EnsuresNotNullResult<string>();
      // The display name comes from the enum's name table, keyed by the numeric code.
      return TypeValueToString(NumericalValue);
    }

    /// <summary>
    /// Returns a hash code.
    /// </summary>
    public override int GetHashCode()
    {
        return _internalValue.GetHashCode();
    }

    /// <summary>
    /// Converts a numerical <paramref name="typeValue"/> to its display string.
    /// </summary>
    /// <param name="typeValue"> A numerical value of the data type. </param>
    [NotNull]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmantainableCode")]
    private static string TypeValueToString(int typeValue)
    {
        Contract.Requires<ArgumentOutOfRangeException>(IsValidTypeValue(typeValue));
        ContractUtils.EnsuresNotNullResult<string>();

        return StandardNamedValues.GetDisplayStringByValue((VarTypes) typeValue);
    }

    #pragma warning disable 1591
    [Browsable(false)]
    public event PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        var preHandler = propertyChanged;
        PropertyChangedEventHandler assumedHandler;
        // This is a lock-free compare-and-swap loop. If another thread replaced the delegate since
        // it was read, the loop retries with the newer one, so no concurrent subscription is lost.
        do
        {
          assumedHandler = preHandler;
          PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(assumedHandler, value);
          preHandler = Interlocked.CompareExchange(ref propertyChanged, newHandler, assumedHandler);
        } while (preHandler != assumedHandler);
      }
      remove
      {
        var preHandler = propertyChanged;
        PropertyChangedEventHandler assumedHandler;
        do
        {
          // Same retry loop as add. Removing a handler that was never added leaves the list
          // unchanged.
          assumedHandler = preHandler;
          PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(assumedHandler, value);
          preHandler = Interlocked.CompareExchange(ref propertyChanged, newHandler, assumedHandler);
        } while (preHandler != assumedHandler);
      }
    }

    // Subscribers are never serialized, so a deserialized copy starts without handlers.
    [NonSerialized]
    private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

    [Browsable(false)]
    public event PropertyChangingEventHandler PropertyChanging
    {
      add
      {
        var preHandler = propertyChanging;
        PropertyChangingEventHandler assumedHandler;
        do
        {
          assumedHandler = preHandler;
          PropertyChangingEventHandler newHandler = (PropertyChangingEventHandler)Delegate.Combine(assumedHandler, value);
          preHandler = Interlocked.CompareExchange(ref propertyChanging, newHandler, assumedHandler);
        } while (preHandler != assumedHandler);
      }
      remove
      {
        var preHandler = propertyChanging;
        PropertyChangingEventHandler assumedHandler;
        do
        {
          assumedHandler = preHandler;
          PropertyChangingEventHandler newHandler = (PropertyChangingEventHandler)Delegate.Remove(assumedHandler, value);
          preHandler = Interlocked.CompareExchange(ref propertyChanging, newHandler, assumedHandler);
        } while (preHandler != assumedHandler);
      }
    }
    [NonSerialized]
    private PropertyChangingEventHandler propertyChanging;
    #pragma warning restore 1591

    [SecurityCritical]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
    {
        // Only the numeric code is stored; handlers are never serialized. Renaming this key breaks
        // reading data written under the old key.
        info.AddValue("NumericalValue", NumericalValue);
    }

    /// <summary>
    /// Returns a <see cref="VarType"/> object representing an array of the current type.
    /// </summary>
    [Description("Returns a VarType object representing an array of the current type.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_VarType")]
    public VarType MakeArrayType()
    {
        // Hardcoded constant here is okay.
        return (VarType) (NumericalValue | 8192);
    }

    /// <summary>
    /// Gets a value indicating whether the VarType can be an array element type.
    /// </summary>
    [Category("Classification")]
    [Description("Gets a value indicating whether the VarType can be an array element type.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_VarType")]
    [DefaultValue(false)]
    public bool IsElementType
    {
        get
        {
            return OleAutomation.IsValidInSafeArray(NumericalValue);
        }
    }

    /// <summary>
    /// Gets a value indicating whether the VarType is an array.
    /// </summary>
    [Category("Classification")]
    [Description("Gets a value indicating whether the VarType is an array.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_VarType")]
    [DefaultValue(false)]
    public bool IsArray
    {
        get
        {
            // 8192 is the array flag bit. For example, 8195 & 8192 = 8192, which is nonzero, so
            // 8195 is an array.
            return ((NumericalValue & 8192) != 0);
        }
    }

    #endregion

    /// <exclude/>
    public XmlSchema GetSchema()
    {
        // IXmlSerializable expects null here. The schema is not described.
        return (null);
    }

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public void ReadXml(XmlReader reader)
    {
        // MoveToContent skips any declaration and whitespace. ReadStartElement then consumes the
        // wrapper element that the serializer writes around WriteXml's output, and ReadEndElement
        // closes it again. The order must stay exactly this.
        reader.MoveToContent();
        reader.ReadStartElement();
        // Goes through the setter, so a differing value raises PropertyChanging and
        // PropertyChanged.
        NumericalValue = reader.ReadElementContentAsInt("NumericalValue", XmlNs);
        reader.ReadEndElement();
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public void WriteXml(XmlWriter writer)
    {
        // Writes only the inner element, because the serializer writes the wrapper itself. Its
        // name and namespace must match the read in ReadXml.
        writer.WriteElementStringAsInt("NumericalValue", XmlNs, NumericalValue);
    }

    string _VarType.DisplayString
    {
        get { return ToString(); }
    }

    [PropertyBehavior(false)]
    [ValidValue(DefaultAsString)]
    [InvalidValue(null, typeof (ArgumentNullException))]
    [InvalidValue("unk", typeof (ArgumentException))]
    [ValidValue("ArrayOfI4")]
    [ValidValue("")]
    [ValidValue("I2")]
    string _VarType.StandardName
    {
        get { return StandardName; }
        // A null coming from COM is turned into an empty string before it reaches StandardName.
        set { StandardName = value ?? String.Empty; }
    }

    Type _VarType.GetType()
    {
        // Exposes the runtime type through the COM interface by forwarding to Object.GetType.
        return GetType();
    }
}
}
