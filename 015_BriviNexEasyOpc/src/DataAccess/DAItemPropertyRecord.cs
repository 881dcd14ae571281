using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.DataAccess
{
/// <summary>Structure containing DA item property values.</summary>
/// <remarks>It is a mutable type: we need it so that we can read object from XML configuration.
/// Some properties can have undefined values - this is true for <see cref="AccessRights" /> and <see cref="DataType" /> and <see cref="Quality" />. Note that the setter still does not allow to set them to <see langword="null"/>, but it will allow to set e. g. <para><c>AccessRights = new DAAccessRights(0)</c></para> Consult your OPC server documentation to find out which properties support undefined value. The behavior for the reading of the undefined values is unspecified.
///</remarks>
[BriviNex.BaseLib.Testing.TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Serializable]
public class DAItemPropertyRecord
{
/// <summary>Constructs an object.</summary>
/// <supportedOSPlatforms><c>Windows</c></supportedOSPlatforms>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public DAItemPropertyRecord()
{
// Construct must run before the object is used, since the backing fields of the NotNull properties
// are otherwise null.
Construct();
}

/// <summary>Constructs an object.</summary>
/// <supportedOSPlatforms><c>Windows</c></supportedOSPlatforms>
/// <param name="itemPropertyRecord">Other object to copy values from.</param>
/// <exception cref="System.ArgumentNullException"> <paramref name="itemPropertyRecord"/> is <see langword="null"/> </exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public DAItemPropertyRecord([NotNull] DAItemPropertyRecord itemPropertyRecord)
{
    if (itemPropertyRecord == null) throw new ArgumentNullException("itemPropertyRecord");
// Construct runs before copying so that any property not covered by PropertyIds still has its
// non-null default. Each value is passed on as GetProperty returns it, so arrays and Value are
// shared with the source record rather than cloned.
Construct();
foreach (DAPropertyId propertyId in PropertyIds)
{
	PutProperty(propertyId, itemPropertyRecord.GetProperty(propertyId));
}
}

/// <summary>Supported property IDs.</summary>
/// <supportedOSPlatforms><c>Windows</c></supportedOSPlatforms>
/// <remarks>Some OPC servers may not support all properties that the OPC .NET API Suite supports by default. To determine which properties are supported by a specific OPC server, you can use the method <see cref="BriviNex.EasyOpc.DataAccess.EasyDAClient.QueryAvailableItemProperties(string,string,BriviNex.EasyOpc.DataAccess.DAPropertyIdSet)"/>.</remarks>
[NotNull]
public static DAPropertyIdSet PropertyIds
{
    // The same set is used by every instance; HasProperty, equality, hashing and copying all
    // iterate it.
    get { return DAPropertyIdSet.OpcFoundationSet; }
}

/// <summary>Equality operator.</summary>
/// <supportedOSPlatforms><c>Windows</c></supportedOSPlatforms>
/// <param name="itemPropertyRecord1">First object to compare; may be <see langword="null"/>.</param>
/// <param name="itemPropertyRecord2">Second object to compare; may be <see langword="null"/>.</param>
/// <returns>True if the two objects are considered equal, false if objects are not considered equal.</returns>
public static bool operator ==([CanBeNull] DAItemPropertyRecord itemPropertyRecord1,
    [CanBeNull] DAItemPropertyRecord itemPropertyRecord2)
{
    // If those are the same reference, or both are nulls, they are equal
    if (ReferenceEquals(itemPropertyRecord1, itemPropertyRecord2))
        return true;

    // If only one is null, they are not equal
    if (ReferenceEquals(itemPropertyRecord1, null) || ReferenceEquals(itemPropertyRecord2, null))
        return false;

    // General comparison
    return itemPropertyRecord1.Equals(itemPropertyRecord2);
}

/// <summary>Inequality operator.</summary>
/// <supportedOSPlatforms><c>Windows</c></supportedOSPlatforms>
/// <param name="conditionElement1">The first object to compare; may be <see langword="null"/>.</param>
/// <param name="conditionElement2">The second object to compare; may be <see langword="null"/>.</param>
/// <returns>True if the two objects are not considered equal, false if objects are considered equal.</returns>
public static bool operator !=([CanBeNull] DAItemPropertyRecord conditionElement1,
    [CanBeNull] DAItemPropertyRecord conditionElement2)
{
    // Defined through == so that null operands are handled the same way as for equality.
    return !(conditionElement1 == conditionElement2);
}

#region Properties

/// <summary>Access rights.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public DAAccessRight AccessRights
{
get { return m_accessRight;
}
set {
// Every NotNull reference property rejects null in its setter; together with Construct this keeps
// the getters non-null.
if (value == null) throw new ArgumentNullException("value");
				m_accessRight = value;
}
}

/// <summary>Areas associated with the item.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public string[] AlarmAreaList
{
get { return m_alarmAreaList;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_alarmAreaList = value;
}
}

/// <summary>Quick help for condition handling of the item.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[NotNull]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
public string AlarmQuickHelp
{
get { return m_alarmQuickHelp;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_alarmQuickHelp = value;
}
}

/// <summary>Maximum rate of change of value before it is considered newsworthy.
/// </summary>
public double ChangeRateLimit
{
get;
set;
}

/// <summary>Close label.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public string CloseLabel
{
get { return m_closeLabel;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_closeLabel = value;
}
}

/// <summary>Condition Logic.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public string ConditionLogic
{
get { return m_conditionLogic;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_conditionLogic = value;
}
}

/// <summary>Condition status.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public string ConditionStatus
{
get { return m_conditionStatus;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_conditionStatus = value;
}
}

/// <summary>Canonical data type.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[NotNull]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
public BriviNex.BaseLib.ComInterop.VarType DataType
{
get { return m_dataType;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_dataType = value;
}
}

/// <summary>Deadband value for the item, as a percentage of the range for the item.
/// </summary>
public double Deadband
{
get;
set;
}

/// <summary>Item description.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public string Description
{
get { return m_description;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_description = value;
}
}

/// <summary>Value by which the associated item's value must deviate from the last reported value before it is considered newsworthy.
/// </summary>
public double DeviationLimit
{
get;
set;
}

/// <summary>Information associated with an item's engineering unit.
/// </summary>
/// <remarks>The array must be comprised of three elements containing the following items: <list type="bullet">
///<item>
///<description>array[0]: The item's absolute minimum possible value of the selected Engineering Units</description>
///</item>
///<item>
///<description>array[1]: The item's absolute maximum possible value of the selected Engineering Units</description>
///</item>
///<item>
///<description>array[2]: The item's specific display format</description>
///</item>
///<item>
///<description>The return type for this array shall be
/// <list type="bullet">
///<item>
///<description><c>Int32</c> - if the engineering unit type is analog</description>
///</item>
///<item>
///<description><c>Single Precision</c> - if the engineering unit type is analog</description>
///</item>
///<item>
///<description><c>Double Precision</c> - if the engineering unit type is analog</description>
///</item>
///<item>
///<description><c>Null</c> - if the engineering unit type is enumerated</description>
///</item>
///</list>
///</description>
///</item>
///</list>
///</remarks>
[CanBeNull]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
public string[] EUInfo
{
// Unlike AlarmAreaList, EUInfo has no null check and is null by default; CanHaveNullValue reports
// it as nullable.
get;
set;
}

/// <summary>Item's engineering unit type.
/// </summary>
/// <remarks>Valid types are analog, enumerated, and not available.</remarks>
public int EUType
{
get;
set;
}

/// <summary>String constant that represents the actual units of the item's value.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[NotNull]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
public string EUUnits
{
get { return m_eUUnits;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_eUUnits = value;
}
}

/// <summary>Maximum engineering unit value for the item.
/// </summary>
/// <remarks>This high EU value will be used in scaling only if the high EU returned from the server is equal to the low EU.</remarks>
public double HighEU
{
// The setters enforce no ordering between limits: HighEU may be set below LowEU, and both start at
// 0.
get;
set;
}

/// <summary>High high limit.
/// </summary>
public double HighHighLimit
{
get;
set;
}

/// <summary>High instrument range.
/// </summary>
public double HighIR
{
get;
set;
}

/// <summary>High limit.
/// </summary>
public double HighLimit
{
get;
set;
}

/// <summary>Limit exceeded.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public string LimitExceeded
{
get { return m_limitExceeded;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_limitExceeded = value;
}
}

/// <summary>Minimum engineering unit value for the item.
/// </summary>
public double LowEU
{
get;
set;
}

/// <summary>Low instrument range.
/// </summary>
public double LowIR
{
get;
set;
}

/// <summary>Low limit.
/// </summary>
public double LowLimit
{
get;
set;
}

/// <summary>Low-low limit.
/// </summary>
public double LowLowLimit
{
get;
set;
}

/// <summary>Open label.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[NotNull]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
public string OpenLabel
{
get { return m_openLabel;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_openLabel = value;
}
}

/// <summary>Primary alarm area.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[NotNull]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
public string PrimaryAlarmArea
{
get { return m_primaryAlarmArea;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_primaryAlarmArea = value;
}
}

/// <summary>Quality of the value received from the OPC data source.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
[NotNull]
public DAQuality Quality
{
get { return m_quality;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_quality = value;
}
}

/// <summary>Minimum scan rate supported by the OPC data source, in milliseconds.
/// </summary>
/// <remarks>Scan Rate defines the fastest rate at which the server can obtain data from the underlying data source. This is only a server's capability; it doesn't tell whether the server's able to maintain this rate for all item groups and item data sources it has access to. The OPC client should read the item's value at least as fast as the scan rate, no matter what its specified update (callback) rate is. This property is usually required to enable the OPC client to understand the relative differences between OPC servers, e.g., a user may want to differentiate between three servers, which update at 1, 2, and 5 second intervals respectively.</remarks>
public float ScanRate
{
get;
set;
}

/// <summary>Sound file.
/// </summary>
/// <exception cref="System.ArgumentNullException"> Value to be set is <see langword="null"/> </exception>
[NotNull]
[BriviNex.BaseLib.Testing.InvalidValueAttribute(null, typeof(ArgumentNullException))]
public string SoundFile
{
get { return m_soundFile;
}
set {
if (value == null) throw new ArgumentNullException("value");
				m_soundFile = value;
}
}

/// <summary>The time associated with the item's value.
/// </summary>
public DateTime Timestamp
{
get;
set;
}

/// <summary>Time offset in minutes between UTC (GMT) and local time.
/// </summary>
public int TimeZone
{
get;
set;
}

/// <summary>Current value of the item.
/// </summary>
[CanBeNull]
public object Value
{
get;
set;
}

#endregion

/// <summary>Determines whether given property ID can have the property value <see langword="null" />.</summary>
/// <returns><see langword="True" /> if the value can be <see langword="null" />, <see langword="false" /> if the value cannot be <see langword="null" />.</returns>
/// <param name="propertyId">Property ID.</param>
/// <exception cref="System.ArgumentNullException"> <paramref name="propertyId" /> is <see langword="null" />.</exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public virtual bool CanHaveNullValue([NotNull] DAPropertyId propertyId)
{
    if (propertyId == null) throw new ArgumentNullException("propertyId");
    // These are exactly the two properties whose setters have no null check. Every other property
    // either throws ArgumentNullException on null or is a value type.
    return ((propertyId.InternalValue == DAPropertyIds.Value) ||
            (propertyId.InternalValue == DAPropertyIds.EUInfo));
}

/// <summary>Determines whether the specified object is equal to the current object.</summary>
/// <returns><see langword="true" /> if the specified object is equal to the current object; otherwise, false.</returns>
/// <param name="obj">The object to compare with the current object.</param>
/// <filterpriority>2</filterpriority>
public override Boolean Equals([CanBeNull] Object obj)
{
// Check for null and compare run-time types.
if (obj == null || GetType() != obj.GetType())
	return false;

// The cast cannot fail because the run-time types were compared above. A derived record therefore
// never equals a base record, even when all properties match.
DAItemPropertyRecord other = (DAItemPropertyRecord) obj;
return MembersEqual(other);
}

/// <summary>Serves as a hash function for a particular type.</summary>
/// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
/// <filterpriority>2</filterpriority>
public override Int32 GetHashCode()
{
// The query is deferred and runs inside Aggregate. GetProperty throws ArgumentOutOfRangeException
// for any id in PropertyIds that TryGetProperty does not handle.
IEnumerable<object> objects = from propertyId in PropertyIds select GetProperty(propertyId);
// XOR makes the hash independent of property order, but any two properties with equal hashes
// cancel each other out. The record is mutable, so its hash changes whenever a property changes,
// and it must not be modified while used as a dictionary key or set member.
return objects.Aggregate(0, (current, value) => current ^ ObjectUtilities.GetHashCode(value));
}

/// <summary>Reads specified property.</summary>
/// <returns>Property value.</returns>
/// <param name="propertyId">Property ID.</param>
/// <exception cref="System.ArgumentOutOfRangeException"> Invalid <paramref name="Property ID" /> was passed. </exception>
/// <exception cref="System.ArgumentNullException"> <paramref name="Property ID" /> is <see langword="null" /></exception>
[CanBeNull]
public object GetProperty([NotNull] DAPropertyId propertyId)
{
// Preconditions
if (propertyId == null) throw new ArgumentNullException("propertyId");

object value;
// TryGetProperty returns true with null for Value and EUInfo, so a null result means the property
// is null, not unsupported. Only unsupported ids throw.
if (!TryGetProperty(propertyId, out value))
	throw new ArgumentOutOfRangeException("propertyId");

return value;
}

/// <summary>Determines whether given <em>Property ID</em> is a property of this structure.</summary>
/// <returns><see langword="true" /> if <paramref name="Property ID" /> is a property of this stucture, false otherwise.</returns>
/// <param name="propertyId">Property ID.</param>
/// <exception cref="System.ArgumentNullException"> <paramref name="Property ID" /> is <see langword="null" /></exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
public bool HasProperty([NotNull] DAPropertyId propertyId)
{
// Preconditions
if (propertyId == null) throw new ArgumentNullException("propertyId");

// Checks membership in PropertyIds, not the switches in TryGetProperty and PutProperty, so a true
// result relies on those switches handling every id in the set. The answer is the same for every
// instance.
return PropertyIds.Contains(propertyId);
}

/// <summary>Writes specified property.</summary>
/// <param name="propertyId">Property ID.</param>
/// <param name="value">Value to write.</param>
/// <exception cref="System.ArgumentOutOfRangeException"> Invalid <paramref name="Property ID" /> was passed. </exception>
/// <exception cref="System.ArgumentNullException"> <paramref name="Property ID" /> is <see langword="null" />. </exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public virtual void PutProperty([NotNull] DAPropertyId propertyId, [CanBeNull] object value)
{
// Preconditions
if (propertyId == null) throw new ArgumentNullException("propertyId");


// Ids outside this switch throw ArgumentOutOfRangeException. The cases must stay in step with
// TryGetProperty and with PropertyIds, because the copy constructor, Equals and GetHashCode all
// walk PropertyIds through these methods.
switch ((int)propertyId.InternalValue)
    {
    case (int)DAPropertyIds.Value:
        // Value takes any object, including null, without conversion.
        Value = value;
        break;
    case (int)DAPropertyIds.EUInfo:
        // Null is accepted here, matching CanHaveNullValue. Only an actual string[] passes the
        // cast; an object[] holding strings throws InvalidCastException. The array is stored by
        // reference, not copied.
        EUInfo = (string[])value;
        break;
    case (int)DAPropertyIds.AccessRights:
        // A DAAccessRight object is stored as is. Otherwise the boxed value must be exactly an int.
        // It is converted first to DAAccessRights and then to DAAccessRight. A boxed short or long
        // throws InvalidCastException, and null throws NullReferenceException.
        AccessRights = (value is DAAccessRight) ? (DAAccessRight)value : (DAAccessRight)(DAAccessRights)(int)value;
        break;
    case (int)DAPropertyIds.DataType:
        // A VarType object is stored as is. Otherwise the boxed value must be exactly a short,
        // because unboxing needs the stored type: a boxed int throws InvalidCastException and null
        // throws NullReferenceException.
        DataType = (value is BaseLib.ComInterop.VarType) ? (BaseLib.ComInterop.VarType)value : (BaseLib.ComInterop.VarType)(short)value;
        break;
    case (int)DAPropertyIds.Description:
        // For the string properties a null value passes the cast and is then rejected by the
        // setter with ArgumentNullException. Any non-string value throws InvalidCastException.
        Description = (string)value;
        break;
    case (int)DAPropertyIds.EUType:
        // EUType and TimeZone need a boxed int; a boxed short or long throws InvalidCastException.
        EUType = (int)value;
        break;
    case (int)DAPropertyIds.EUUnits:
        EUUnits = (string)value;
        break;
    case (int)DAPropertyIds.HighEU:
        // Every double property requires a boxed double, so the boxed int 5 throws
        // InvalidCastException while 5.0 succeeds. Null throws NullReferenceException rather than
        // ArgumentNullException.
        HighEU = (double)value;
        break;
    case (int)DAPropertyIds.HighIR:
        HighIR = (double)value;
        break;
    case (int)DAPropertyIds.LowEU:
        LowEU = (double)value;
        break;
    case (int)DAPropertyIds.LowIR:
        LowIR = (double)value;
        break;
    case (int)DAPropertyIds.CloseLabel:
        CloseLabel = (string)value;
        break;
    case (int)DAPropertyIds.OpenLabel:
        OpenLabel = (string)value;
        break;
    case (int)DAPropertyIds.Quality:
        // As with DataType, a DAQuality object is stored as is; otherwise the boxed value must be
        // exactly a short. A boxed int such as 1 throws InvalidCastException even though it would
        // fit in a short.
        Quality = (value is DAQuality) ? (DAQuality)value : (DAQuality)(short)value;
        break;
    case (int)DAPropertyIds.ScanRate:
        // ScanRate needs a boxed float. A boxed double such as 1000.0 throws InvalidCastException,
        // because unboxing does not convert between numeric types.
        ScanRate = (float)value;
        break;
    case (int)DAPropertyIds.TimeZone:
        TimeZone = (int)value;
        break;
    case (int)DAPropertyIds.Timestamp:
        // Needs a boxed DateTime; null throws NullReferenceException.
        Timestamp = (DateTime)value;
        break;
    case (int)DAPropertyIds.AlarmAreaList:
        AlarmAreaList = (string[])value;
        break;
    case (int)DAPropertyIds.AlarmQuickHelp:
        AlarmQuickHelp = (string)value;
        break;
    case (int)DAPropertyIds.ChangeRateLimit:
        ChangeRateLimit = (double)value;
        break;
    case (int)DAPropertyIds.ConditionLogic:
        ConditionLogic = (string)value;
        break;
    case (int)DAPropertyIds.ConditionStatus:
        ConditionStatus = (string)value;
        break;
    case (int)DAPropertyIds.Deadband:
        Deadband = (double)value;
        break;
    case (int)DAPropertyIds.DeviationLimit:
        DeviationLimit = (double)value;
        break;
    case (int)DAPropertyIds.HighHighLimit:
        HighHighLimit = (double)value;
        break;
    case (int)DAPropertyIds.HighLimit:
        HighLimit = (double)value;
        break;
    case (int)DAPropertyIds.LimitExceeded:
        LimitExceeded = (string)value;
        break;
    case (int)DAPropertyIds.LowLimit:
        LowLimit = (double)value;
        break;
    case (int)DAPropertyIds.LowLowLimit:
        LowLowLimit = (double)value;
        break;
    case (int)DAPropertyIds.PrimaryAlarmArea:
        PrimaryAlarmArea = (string)value;
        break;
    case (int)DAPropertyIds.SoundFile:
        SoundFile = (string)value;
        break;
    default:
        throw new ArgumentOutOfRangeException("propertyId");
    }
}

/// <summary>Attempts to read specified property.</summary>
/// <returns><see langword="True" /> if the specified property is supported, <see langword="false" /> if the specified property is not supported.</returns>
/// <param name="propertyId">Property ID.</param>
/// <param name="value">Value of the specified property if the specified property is supported, <see langword="undefined" /> if the specified property is not supported.</param>
/// <exception cref="System.ArgumentNullException"> <paramref name="Property ID" /> is <see langword="null" />.</exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
public virtual bool TryGetProperty([NotNull] DAPropertyId propertyId, [CanBeNull] out object value)
{
// Preconditions
if (propertyId == null) throw new ArgumentNullException("propertyId");


switch ((int)propertyId.InternalValue)
    {
    case (int)DAPropertyIds.Value:
        // Values are returned as stored: arrays and Value come back by reference, so changing a
        // returned array changes this record. Value-type properties are boxed anew on each call.
        value = Value;
        break;
    case (int)DAPropertyIds.EUInfo:
        value = EUInfo;
        break;
    case (int)DAPropertyIds.AccessRights:
        value = AccessRights;
        break;
    case (int)DAPropertyIds.DataType:
        value = DataType;
        break;
    case (int)DAPropertyIds.Description:
        value = Description;
        break;
    case (int)DAPropertyIds.EUType:
        value = EUType;
        break;
    case (int)DAPropertyIds.EUUnits:
        value = EUUnits;
        break;
    case (int)DAPropertyIds.HighEU:
        value = HighEU;
        break;
    case (int)DAPropertyIds.HighIR:
        value = HighIR;
        break;
    case (int)DAPropertyIds.LowEU:
        value = LowEU;
        break;
    case (int)DAPropertyIds.LowIR:
        value = LowIR;
        break;
    case (int)DAPropertyIds.CloseLabel:
        value = CloseLabel;
        break;
    case (int)DAPropertyIds.OpenLabel:
        value = OpenLabel;
        break;
    case (int)DAPropertyIds.Quality:
        value = Quality;
        break;
    case (int)DAPropertyIds.ScanRate:
        value = ScanRate;
        break;
    case (int)DAPropertyIds.TimeZone:
        value = TimeZone;
        break;
    case (int)DAPropertyIds.Timestamp:
        value = Timestamp;
        break;
    case (int)DAPropertyIds.AlarmAreaList:
        value = AlarmAreaList;
        break;
    case (int)DAPropertyIds.AlarmQuickHelp:
        value = AlarmQuickHelp;
        break;
    case (int)DAPropertyIds.ChangeRateLimit:
        value = ChangeRateLimit;
        break;
    case (int)DAPropertyIds.ConditionLogic:
        value = ConditionLogic;
        break;
    case (int)DAPropertyIds.ConditionStatus:
        value = ConditionStatus;
        break;
    case (int)DAPropertyIds.Deadband:
        value = Deadband;
        break;
    case (int)DAPropertyIds.DeviationLimit:
        value = DeviationLimit;
        break;
    case (int)DAPropertyIds.HighHighLimit:
        value = HighHighLimit;
        break;
    case (int)DAPropertyIds.HighLimit:
        value = HighLimit;
        break;
    case (int)DAPropertyIds.LimitExceeded:
        value = LimitExceeded;
        break;
    case (int)DAPropertyIds.LowLimit:
        value = LowLimit;
        break;
    case (int)DAPropertyIds.LowLowLimit:
        value = LowLowLimit;
        break;
    case (int)DAPropertyIds.PrimaryAlarmArea:
        value = PrimaryAlarmArea;
        break;
    case (int)DAPropertyIds.SoundFile:
        value = SoundFile;
        break;
    default:
        // Unsupported ids leave value null and return false without throwing.
        value = null;
        return false;
    }
return true;
}

/// <summary>Returns an indication whether given Item properties are equal.</summary>
/// <returns><see langword="True" /> if other object has all of its identification values the same as this object has.</returns>
/// <param name="other">Other object.</param>
/// <exception cref="System.ArgumentNullException"> <paramref name="other" /> is <see langword="null" />.</exception>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
protected bool MembersEqual([NotNull] DAItemPropertyRecord other)
{
    if (other == null) throw new ArgumentNullException("other");
    // Stops at the first property that differs. Every id in PropertyIds must be readable through
    // GetProperty, or comparing records throws ArgumentOutOfRangeException.
    return PropertyIds.All(propertyId => ObjectUtilities.ValueEquals(GetProperty(propertyId), other.GetProperty(propertyId)));
}

private void Construct()
{
// Gives every reference property with a null-checked setter a non-null default, so the NotNull
// getters hold from construction on. EUInfo and Value stay null, numeric properties stay 0 and
// Timestamp stays default(DateTime).
AccessRights = DAAccessRight.Undefined;
AlarmAreaList = new string[] {};
AlarmQuickHelp = String.Empty;
CloseLabel = String.Empty;
ConditionLogic = String.Empty;
ConditionStatus = String.Empty;
DataType = BaseLib.ComInterop.VarTypes.Empty;
Description = String.Empty;
EUUnits = String.Empty;
LimitExceeded = String.Empty;
OpenLabel = String.Empty;
PrimaryAlarmArea = String.Empty;
Quality = DAQuality.Bad;
SoundFile = String.Empty;
}

/// <summary>
/// These fields are assigned only through the null-checking setters.
/// </summary>
private DAAccessRight m_accessRight;
private string[] m_alarmAreaList;
private string m_alarmQuickHelp;
private string m_closeLabel;
private string m_conditionLogic;
private string m_conditionStatus;
private BriviNex.BaseLib.ComInterop.VarType m_dataType;
private string m_description;
private string m_eUUnits;
private string m_limitExceeded;
private string m_openLabel;
private string m_primaryAlarmArea;
private DAQuality m_quality;
private string m_soundFile;
}
}
