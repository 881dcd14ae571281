namespace BriviNex.EasyOpc.DataAccess
{
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

/// <summary>
/// Contains parameters for OPC read operations, such as the <see cref="DataSource"/> or <see cref="ValueAge"/>.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Description("Contains parameters for OPC read operations, such as the data source or value age.")]
[Designable]
[ComVisible(true)]
[Guid("7C5D5CC3-C969-4CCC-9CCD-96E0C9D1F293")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_DAReadParameters))]
[CLSCompliant(true)]
[Instances("BriviNex.EasyOpcClassicFactory.DataAccess.DAReadParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(DAGroupParameters))]
[KnownType(typeof(DADataSource))]
[SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
#region Testing Attributes

[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#endregion
public partial class DAReadParameters : Parameters, _DAReadParameters, INotifyPropertyChanged
{
    /// <summary>
    /// The default <see cref="DADataSource"/>.
    /// </summary>
    public const DADataSource DefaultDataSource = DADataSource.ByValueAge;

    /// <summary>
    /// The default for the age of value.
    /// </summary>
    public const int DefaultValueAge = 1000;


    // Hidden from the debugger's variable view; the DataSource property shows the same value.
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DADataSource _dataSource;
    private int _valueAge;


    #region Constructors

    /// <summary>
    /// Initializes a new instance of this class, using the default constructor values.
    /// </summary>
    public DAReadParameters()
        : this(DADataSource.ByValueAge, 1000)
    {
    }

    /// <summary>
    /// Initializes a new instance of this class, using the specified <see cref="DataSource"/>
    /// and <paramref name="valueAge"/>.
    /// </summary>
    /// <param name="dataSource">
    /// <see cref="DAReadParameters.DataSource"/>.
    /// </param>
    /// <param name="valueAge">
    /// <see cref="DAReadParameters.ValueAge"/>.
    /// </param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DAReadParameters(DADataSource dataSource, int valueAge)
    {
        // The age must pass DAUtilities.IsValidValueAge before any field is set. The ValidValue
        // and InvalidValue attributes on ValueAge list -1, 0 and positive ages as accepted, and -2
        // and int.MinValue as rejected.
        Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), nameof(valueAge));

        // The setters run here, so DataSource and ValueAge get the same change check as later
        // edits. No handler can be attached yet, so any PropertyChanged raised during construction
        // reaches no one.
        DataSource = dataSource;
        ValueAge = valueAge;
    }

    /// <summary>
    /// Initializes a new instance of this class, using the specified <paramref name="dataSource"/>.
    /// </summary>
    /// <param name="dataSource">
    /// <see cref="DAReadParameters.DataSource"/>.
    /// </param>
    public DAReadParameters(DADataSource dataSource)
        : this(dataSource, DefaultValueAge)
    {
    }

    /// <summary>
    /// Initializes a new instance of this class, copying other instance.
    /// </summary>
    public DAReadParameters([NotNull] DAReadParameters readParameters)
        : this(readParameters.DataSource, readParameters.ValueAge)
    {
    }

    /// <summary>
    /// Initializes a new instance of this class, using the specified <paramref name="valueAge"/>.
    /// </summary>
    /// <param name="valueAge">
    /// <see cref="DAReadParameters.ValueAge"/>.
    /// </param>
    public DAReadParameters(int valueAge)
        : this(DefaultDataSource, valueAge)
    {
        // Same precondition as the chained constructor. DataSource becomes DefaultDataSource
        // (ByValueAge).
        Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), nameof(valueAge));
    }
    #endregion


    /// <summary>
    /// Data source from cache.
    /// </summary>
    [NotNull]
    public static DAReadParameters CacheSource => new DAReadParameters(DADataSource.Cache);

    /// <summary>
    /// Default parameters.
    /// </summary>
    [NotNull]
    public static DAReadParameters Default => new DAReadParameters();

    /// <summary>
    /// Data source from device.
    /// </summary>
    [NotNull]
    public static DAReadParameters DeviceSource => new DAReadParameters(DADataSource.Device);

    #region Operators

#pragma warning disable IDE1006 // Naming Styles

    /// <summary>
    /// Determines whether one instance of <see cref="DAReadParameters"/> is equivalent to another.
    /// </summary>
    /// <param name="left">The instance to the left of the operator.</param>
    /// <param name="right">The instance to the right of the operator.</param>
    /// <returns><b>true</b> if <paramref name="left"/> and <paramref name="right"/> are equal, <b>false</b> otherwise.</returns>
    public static bool operator ==([CanBeNull] DAReadParameters left, [CanBeNull] DAReadParameters right)
    {
        // Covers the same instance and also two nulls, which count as equal.
        if (ReferenceEquals(left, right)) return true;
        // Exactly one side is null, so they differ. This also keeps Equals from being called on a
        // null left operand.
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return false;
        // Equals also demands the same runtime type, so a derived instance never equals a plain
        // one holding the same values.
        return left.Equals(right);
    }

    /// <summary>
    /// Determines whether one instance of <see cref="DAReadParameters"/> is not equivalent to another.
    /// </summary>
    /// <param name="left">The instance to the left of the operator.</param>
    /// <param name="right">The instance to the right of the operator.</param>
    /// <returns><b>true</b> if <paramref name="left"/> and <paramref name="right"/> not are equal, <b>false</b>, otherwise.</returns>
    public static bool operator !=([CanBeNull] DAReadParameters left, [CanBeNull] DAReadParameters right)
    {
        // Defined through == so the two operators cannot disagree.
        return !(left == right);
    }

    /// <summary>
    /// Conversion between <see cref="DADataSource"/> and <see cref="DAReadParameters"/>.
    /// </summary>
    /// <param name="dataSource">Value of type <see cref="DADataSource"/> to convert.</param>
    /// <returns>Value of type <see cref="DAReadParameters"/> converted from the input value.</returns>
    [NotNull]
    public static implicit operator DAReadParameters(DADataSource dataSource)
    {
        // Lets a bare DADataSource stand wherever read parameters are expected. ValueAge becomes
        // DefaultValueAge (1000), and every conversion yields a new instance.
        return FromDADataSource(dataSource);
    }

    /// <summary>
    /// Conversion between <see cref="int"/> and <see cref="DAReadParameters"/>.
    /// </summary>
    /// <param name="valueAge">Value of type <see cref="int"/> to convert.</param>
    /// <returns>Value of type <see cref="DAReadParameters"/> converted from the input value.</returns>
    [NotNull]
    public static implicit operator DAReadParameters(int valueAge)
    {
        // An implicit conversion can still throw. Converting -2 fails this check, while -1 or 0
        // pass. DataSource becomes ByValueAge.
        Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), nameof(valueAge));

        return FromInt32(valueAge);
    }

#pragma warning restore IDE1006 // Naming Styles

    /// <summary>
    /// Creates an instance from another instance of <see cref="DADataSource"/>.
    /// </summary>
    /// <param name="dataSource">Instance of <see cref="DADataSource"/> to be used for the conversion.</param>
    /// <returns>New instance of this type.</returns>
    [NotNull]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    public static DAReadParameters FromDADataSource(DADataSource dataSource)
    {
        // Gives the same result as the implicit conversion from DADataSource.
        return new DAReadParameters(dataSource);
    }

    /// <summary>
    /// Creates an instance from the specified <see cref="Int32"/> value, to be used as a value of the
    /// <see cref="ValueAge"/> property.
    /// </summary>
    /// <param name="valueAge">Value for the <see cref="ValueAge"/> property.</param>
    /// <returns>New instance of this type.</returns>
    [NotNull]
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    public static DAReadParameters FromInt32(int valueAge)
    {
        // Checked here as well as in the constructor, so the argument error names this method's
        // parameter.
        Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(valueAge), nameof(valueAge));

        return new DAReadParameters(valueAge);
    }

    #endregion


    #region OPC Data Access Properties

    /// <summary>
    /// The data source for OPC reads (from device, from OPC cache, or dynamically determined).
    /// </summary>
    [Description("The data source for OPC reads (from device, from OPC cache, or dynamically determined).")]
    [DefaultValue(DADataSource.ByValueAge)]
    [RefreshProperties(RefreshProperties.All)]
    [PropertyBehavior(true)]
    [ValidValue(DADataSource.ByValueAge)]
    [ValidValue(DADataSource.Cache)]
    [ValidValue(DADataSource.Device)]
    public DADataSource DataSource {
        get { return _dataSource; }
        set
        {
            var oldValue = _dataSource;
            _dataSource = value;
            // Compared against the value captured before the write, so assigning the current value
            // raises no event.
            if (DataSource != oldValue) OnPropertyChanged(nameof(DataSource));
        }
    }

    /// <summary>
    /// Determines the age of value you would like to obtain (in milliseconds).
    /// </summary>
    [Description("Determines the age of value you would like to obtain (in milliseconds).")]
    [DefaultValue(DefaultValueAge)]
    [RefreshProperties(RefreshProperties.All)]
    [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(UITypeEditor))]
    [PropertyBehavior(true)]
    [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2, typeof(ArgumentOutOfRangeException))]
    [ValidValue(-1)]
    [ValidValue(0)]
    [ValidValue(1)]
    [ValidValue(2222)]
    [ValidValue(33333333)]
    [ValidValue(int.MaxValue)]
    public int ValueAge {
        get { return _valueAge; }
        set
        {
            // Runs before the field is touched, so a rejected age leaves the old value in place
            // and raises no event.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidValueAge(value), nameof(value));

            var oldValue = _valueAge;
            _valueAge = value;
            // Raised only when the age actually changes.
            if (ValueAge != oldValue) OnPropertyChanged(nameof(ValueAge));
        }
    }

    #endregion


    /// <summary>
    /// Makes a clone of this object, i.e. another instance of this type, with all members copied.
    /// </summary>
    /// <returns>The cloned instance.</returns>
    [NotNull]
    public DAReadParameters Clone()
    {
        return new DAReadParameters(this);
    }

    /// <summary>
    /// Copies the data to another instance.
    /// </summary>
    /// <param name="target">Instance to copy the data to.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public void CopyTo([NotNull] DAReadParameters target)
    {
        // The target must not be null; the public CopyTo has no other guard.
        Contract.Requires<ArgumentNullException>(target != null, nameof(target));

        // Goes through the target's setters, so the target raises PropertyChanged for each
        // property that differs, DataSource first. ValueAge is rechecked there, but it already
        // passed the same check on this instance.
        target.DataSource = DataSource;
        target.ValueAge = ValueAge;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object. 
    /// </summary>
    /// <param name="obj">Object to compare to the current object.</param>
    /// <returns><b>true</b> if the specified object is equal to the current object, <b>false</b> otherwise.</returns>
    public override bool Equals(object obj)
    {
        // Requires the exact runtime type, not merely a compatible one.
        if (obj is null || (GetType() != obj.GetType())) return false;
        DAReadParameters other = (DAReadParameters) obj;
        // ValueAge is compared even when DataSource is Cache or Device, although ToString then
        // omits it. Two instances that print alike can therefore be unequal.
        return other.DataSource == DataSource && other.ValueAge == ValueAge;
    }

    /// <summary>
    /// Serves as a hash function for a particular type. 
    /// </summary>
    /// <returns>A hash code for the current object.</returns>
    public override int GetHashCode()
    {
        unchecked {
            // Combines both fields that Equals compares, so equal instances hash alike. For
            // example, with ValueAge 1000 the result is 1000 XOR the DataSource hash.
            return DataSource.GetHashCode() ^ ValueAge.GetHashCode();
        }
    }

    /// <summary>
    /// Returns a human-readable string representing this <see cref="DAReadParameters"/> object.
    /// </summary>
    /// <returns>String that represents this <see cref="DAReadParameters"/> object.</returns>
    [NotNull]
    public override string ToString()
    {
        // The age is shown only for ByValueAge. ByValueAge with 1000 gives "ByValueAge(1000 ms)";
        // Cache gives "Cache".
        string format = DataSource == DADataSource.ByValueAge ? "{0}({1} ms)" : "{0}";
        // Uses the current culture, so the age's digits and minus sign follow the user's locale.
        return string.Format(CultureInfo.CurrentCulture, format, DataSource, ValueAge);
    }

    #region Explicit interface implementation for Interface "_DAReadParameters"

    // COM callers pass an untyped object. A target of any other type fails the cast below with
    // InvalidCastException.
    void _DAReadParameters.CopyTo(object target)
    {
        Contract.Requires<ArgumentNullException>(target != null, nameof(target));

        CopyTo((DAReadParameters) target);
    }

    // COM clients get the same text as ToString.
    string _DAReadParameters.DisplayString {
        get { return ToString(); }
    }

    // Reads and writes through the _Parameters implementation, so both interfaces share one
    // StandardName.
    string _DAReadParameters.StandardName {
        get { return ((_Parameters) this).StandardName; }
        set { ((_Parameters) this).StandardName = value; }
    }
    #endregion


    #region INotifyPropertyChanged Members

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    [Browsable(false)]
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    #endregion


    #region Other overridable notification methods

    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property whose value changed.</param>
    [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
    protected void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
    {
        // The handler list is read once, so a subscriber removed between the test and the call
        // causes no null dereference. CallerMemberName fills the name only when a caller omits it.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion


    #region GetType

    // COM clients cannot reach Object.GetType, so it is exposed here. base.GetType still returns
    // the runtime type, because GetType is not virtual.
    Type _DAReadParameters.GetType()
    {
        return base.GetType();
    }
    #endregion
}
}
