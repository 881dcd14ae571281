/*
 * Holds the three settings that decide when a data change notification is reported: deadband type,
 * deadband value and trigger. Every constructor chains to the parameterless one and then assigns
 * through the public setters, so the deadband value check and the change-only PropertyChanged
 * logic run for each assignment. Equality, hashing and ToString are all built from these same
 * three values. GetSdkDataChangeFilter copies the values into a new Opc.Ua.DataChangeFilter by
 * casting each enum to its numeric value.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.UA
{

/// <summary>
/// Defines the conditions under which a data change notification should be reported.
/// </summary>
[Serializable]
[BriviNex.BaseLib.Annotations.Designable]
[System.ComponentModel.Description(
    "Defines the conditions under which a data change notification should be reported.")]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_UADataChangeFilter))]
[ComVisible(true)]
[Guid("69C23B34-9B8F-4999-A815-D873520581AE")]
[Instances("BriviNex.EasyOpcUAFactory.UADataChangeFilterInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UADataChangeFilter))]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[SecuritySafeCritical]
public partial class UADataChangeFilter :
    Parameters, _UADataChangeFilter, INotifyPropertyChanged
{
    #region Constants

    /// <summary>
    /// Default value of the <b>DeadbandType</b> property.
    /// </summary>
    public const UADeadbandType DefaultDeadbandType = UADeadbandType.None;

    /// <summary>
    /// Default value of the <b>DeadbandValue</b> property.
    /// </summary>
    public const double DefaultDeadbandValue = 0;

    /// <summary>
    /// Default value of the <b>Trigger</b> property.
    /// </summary>
    public const UADataChangeTrigger DefaultTrigger = UADataChangeTrigger.Status;
    
    #endregion

    #region Construction and destruction

    /// <summary>
    /// Initializes a filter with the default deadband type, deadband value and trigger (the field defaults).
    /// </summary>
    public UADataChangeFilter()
    {
    }

    // Sets only the trigger; the deadband type and value keep whatever the fields hold after the
    // parameterless constructor.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UADataChangeFilter(UADataChangeTrigger dataChangeTrigger)
        : this()
    {
        // The assignment goes through the setter, but nothing can be subscribed to PropertyChanged
        // yet, so no handler is called.
        Trigger = dataChangeTrigger;
    }

    
    // Sets only the deadband; the trigger keeps its field value from the parameterless
    // constructor.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UADataChangeFilter(UADeadbandType deadbandType, double deadbandValue)
        : this()
    {
        // The value is checked before any field is assigned, so a rejected value throws
        // ArgumentOutOfRangeException and no field is changed.
        Contract.Requires<ArgumentOutOfRangeException>(
            UAUtilities.IsValidDeadbandValue(deadbandValue));
        // The type is not checked against the value, so a combination such as None with 5.0 is
        // accepted and stored as given.
        DeadbandType = deadbandType;
        DeadbandValue = deadbandValue;
    }

    
    // The copy constructor chains here, so a copy goes through the same deadband value check as a
    // newly built filter.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UADataChangeFilter(UADeadbandType deadbandType, double deadbandValue, UADataChangeTrigger dataChangeTrigger)
        : this()
    {
        Contract.Requires<ArgumentOutOfRangeException>(
            UAUtilities.IsValidDeadbandValue(deadbandValue));
        DeadbandType = deadbandType;
        DeadbandValue = deadbandValue;
        Trigger = dataChangeTrigger;
    }


    /// <summary>
    /// Copy constructor.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UADataChangeFilter([NotNull] UADataChangeFilter dataChangeFilter)
        : this(dataChangeFilter.DeadbandType, dataChangeFilter.DeadbandValue, dataChangeFilter.Trigger)
    {
        // By the time this runs, the chained constructor has already read all three values from
        // the argument, so the copy compares equal to the source.
        ContractUtils.RequiresNotNull(dataChangeFilter, nameof(dataChangeFilter));
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Default data change filter (equivalent to "Absolute", 0.0, "StatusValueTimestamp").
    /// </summary>
    [NotNull]
    public static UADataChangeFilter Default
    {
        // The getter builds a new instance on every call, so a caller can change the returned
        // filter without affecting later callers.
        get
        {
            ContractUtils.EnsuresNotNullResult<UADataChangeFilter>();
            // These values are not the same as the DefaultDeadbandType and DefaultTrigger
            // constants. For example, the trigger here is StatusValueTimestamp, while
            // DefaultTrigger is Status.
            return new UADataChangeFilter(UADeadbandType.Absolute, 0, UADataChangeTrigger.StatusValueTimestamp);
        }
    }
    #endregion

    #region Operators

    /// <summary>
    /// Performs an equality comparison between instances.
    /// </summary>
    /// <param name="dataChangeFilter1">First instance to be compared.</param>
    /// <param name="dataChangeFilter2">Second instance to be compared.</param>
    /// <returns><b>true</b> if the instances are equal; otherwise, <b>false</b>.</returns>
    public static bool operator ==([CanBeNull] UADataChangeFilter dataChangeFilter1,
        [CanBeNull] UADataChangeFilter dataChangeFilter2)
    {
        // This catches the same instance and also the case where both operands are null.
        if (ReferenceEquals(dataChangeFilter1, dataChangeFilter2))
        {
            return true;
        }
        // Exactly one operand is null at this point, so the instances cannot be equal.
        if (ReferenceEquals(dataChangeFilter1, null) || ReferenceEquals(dataChangeFilter2, null))
        {
            return false;
        }
        // Inside this class the protected Equals(UADataChangeFilter) overload is the better match,
        // so the three values are compared directly.
        return dataChangeFilter1.Equals(dataChangeFilter2);
    }


    /// <summary>
    /// Performs an inequality comparison between instances.
    /// </summary>
    /// <param name="dataChangeFilter1">First instance to be compared.</param>
    /// <param name="dataChangeFilter2">Second instance to be compared.</param>
    /// <returns><b>true</b> if the instances are not equal; otherwise, <b>false</b>.</returns>
    public static bool operator !=([CanBeNull] UADataChangeFilter dataChangeFilter1,
        [CanBeNull] UADataChangeFilter dataChangeFilter2)
    {
        // Defined as the negation of ==, so the two operators always give opposite results.
        return !(dataChangeFilter1 == dataChangeFilter2);
    }

    #endregion

    #region Properties

    // The debugger hides this field and shows only the DeadbandType property.
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UADeadbandType _deadbandType;

    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(UADeadbandType.None)]
    [PropertyBehavior(true)]
    [Description("A value that defines the Deadband type and behavior.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [ValidValues(typeof(UADeadbandType))]
    public UADeadbandType DeadbandType
    {
        get { return _deadbandType; }
        // The new value is stored first and then compared with the old one. Assigning the value
        // already held raises no PropertyChanged event.
        set
        {
            UADeadbandType oldValue = _deadbandType;
            _deadbandType = value;
            if (_deadbandType != oldValue)
            {
                OnPropertyChanged("DeadbandType");
            }
        }
    }

    // Backing field for DeadbandValue; every write to it goes through the validated setter or a
    // constructor that calls that setter.
    private double _deadbandValue;

    // The attributes describe the accepted range as finite and non-negative. The setter checks
    // this in the same way as the constructors do.
    [RefreshProperties(RefreshProperties.All)]
    [DefaultValue(0.0)]
    [ValidValue(0.0)]
    [ValidValue(4.9406564584124654E-324)]
    [ValidValue(1.0)]
    [ValidValue(2000.0)]
    [ValidValue(1.7976931348623157E+308)]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [Description("The value of absolute or percent deadband.")]
    [InvalidValue(-4.9406564584124654E-324, typeof (ArgumentOutOfRangeException))]
    [InvalidValue(-0.0001, typeof (ArgumentOutOfRangeException))]
    [InvalidValue(-2.0, typeof (ArgumentOutOfRangeException))]
    [InvalidValue(-1.7976931348623157E+308, typeof (ArgumentOutOfRangeException))]
    [InvalidValue(Double.NaN, typeof (ArgumentOutOfRangeException))]
    [InvalidValue(Double.NegativeInfinity, typeof (ArgumentOutOfRangeException))]
    [InvalidValue(Double.PositiveInfinity, typeof (ArgumentOutOfRangeException))]
    [PropertyBehavior(true)]
    public double DeadbandValue
    {
        get { return _deadbandValue; }
        set
        {
            // The check runs before the store, so a rejected value throws and leaves the previous
            // value in place.
            Contract.Requires<ArgumentOutOfRangeException>(
                UAUtilities.IsValidDeadbandValue(value));
            double oldValue = _deadbandValue;
            _deadbandValue = value;
            // The event fires only when the stored double actually changes. Setting 2.0 twice
            // raises PropertyChanged once.
            if (_deadbandValue != oldValue)
            {
                OnPropertyChanged("DeadbandValue");
            }
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UADataChangeTrigger _trigger;


    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [RefreshProperties(RefreshProperties.All)]
    [ValidValues(typeof(UADataChangeTrigger))]
    [Description("Specifies the conditions under which a data change notification should be reported.")]
    [DefaultValue(UADataChangeTrigger.Status)]
    [PropertyBehavior(true)]
    public UADataChangeTrigger Trigger
    {
        get { return _trigger; }
        // Follows the same rule as the other setters: store the value, then notify only if it
        // differs from the old one.
        set
        {
            UADataChangeTrigger oldValue = _trigger;
            _trigger = value;
            if (_trigger != oldValue)
            {
                OnPropertyChanged("Trigger");
            }
        }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Determines whether two references to object instances are equal.
    /// </summary>
    /// <param name="obj">The object to compare with the current instance.</param>
    /// <returns><b>true</b> if the specified <b>Object</b> equals the current instance.</returns>
    public override bool Equals(object obj)
    {
        // A null reference or an object of another type gives null here. The null comparison uses
        // the overloaded ==, which handles null through ReferenceEquals without recursing.
        var other = obj as UADataChangeFilter;
        if (other == null)
        {
            return false;
        }

        // Hands off to the typed overload, which compares deadband type, deadband value and
        // trigger.
        return Equals(other);
    }


    /// <summary>
    /// Returns the hash code.
    /// </summary>
    public override int GetHashCode()
    {
        // XOR of the three component hashes. Filters that compare equal through Equals have equal
        // components, so they get equal hash codes.
        return DeadbandType.GetHashCode()
            ^ DeadbandValue.GetHashCode()
            ^ Trigger.GetHashCode();
    }


    /// <summary>Returns a string representation for the current instance.</summary>
    /// <returns>String representation of the instance.</returns>
    [NotNull]
    public override string ToString()
    {
        // Stays null if DeadbandType is not one of the three listed cases. String.Format then
        // writes nothing for it, which gives text such as "Status, ".
        string deadbandPart = null;
        // Example: trigger StatusValue with Percent and 10 gives "StatusValue, Percent(10 %)".
        // Because CurrentCulture is used, 2.5 may appear as "2,5" in cultures that use a decimal
        // comma.
        switch (DeadbandType)
        {
            case UADeadbandType.None:
                deadbandPart = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}",
                DeadbandType);
                break;
            case UADeadbandType.Absolute:
                deadbandPart = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}({1})",
                DeadbandType, DeadbandValue);
                break;
            case UADeadbandType.Percent:
                deadbandPart = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}({1} %)",
                DeadbandType, DeadbandValue);
                break;
        }

        return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}, {1}",
            Trigger, deadbandPart);
    }

    #endregion

    #region Explicit _Interface implementations


    // Gives COM clients the same text that ToString produces.
    string _UADataChangeFilter.DisplayString
    {
        get { return ToString(); }
    }


    #region StandardName

    // Forwards to the base class's _Parameters implementation, so both interfaces read and write
    // one shared StandardName.
    string _UADataChangeFilter.StandardName
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // The cast is needed to reach the explicit _Parameters implementation in the base
            // class.
            return ((_Parameters) this).StandardName;
        }
        set { ((_Parameters) this).StandardName = value; }
    }

    #endregion


    // Lets COM clients call GetType through _UADataChangeFilter; base.GetType returns the runtime
    // type of the instance.
    Type _UADataChangeFilter.GetType()
    {
        return base.GetType();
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

    #region Protected and internal methods

    /// <summary>
    /// Determines whether the specified instances are equal.
    /// </summary>
    /// <param name="other">Other instance to compare with.</param>
    /// <returns><b>true</b> if the specified instances are equal; otherwise, <b>false</b>.</returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool Equals([NotNull] UADataChangeFilter other)
    {
        // Doubles are compared with ==, so the values must match exactly; 1.0 and 1.0000001 count
        // as different filters.
        ContractUtils.RequiresNotNull(other, nameof(other));
        return DeadbandType == other.DeadbandType
            && DeadbandValue == other.DeadbandValue
            && Trigger == other.Trigger;
    }


    [NotNull]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    internal Opc.Ua.DataChangeFilter GetSdkDataChangeFilter()
    {
        ContractUtils.EnsuresNotNullResult<Opc.Ua.DataChangeFilter>();

        // A new SDK object is built on each call, so later changes to this filter do not reach a
        // filter already handed out.
        Opc.Ua.DataChangeFilter sdkDataChangeFilter = new Opc.Ua.DataChangeFilter();
        // The cast keeps the numeric value unchanged. The mapping therefore holds only while
        // UADataChangeTrigger members have the same numbers as Opc.Ua.DataChangeTrigger.
        sdkDataChangeFilter.Trigger = (Opc.Ua.DataChangeTrigger) Trigger;
        // The SDK stores the deadband type as a uint, so the numeric value of the UADeadbandType
        // member is passed as is.
        sdkDataChangeFilter.DeadbandType = (uint) DeadbandType;
        sdkDataChangeFilter.DeadbandValue = DeadbandValue;

        return sdkDataChangeFilter;
    }


    #endregion

    #region Other

    private void OnPropertyChanged([NotNull] string propertyName)
    {
        ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));

        // The handler is copied to a local first, so an unsubscribe between the null check and the
        // call cannot leave a null delegate to invoke.
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
}

}
