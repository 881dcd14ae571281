namespace BriviNex.EasyOpc.UA
{

// Used namespaces

using System;
using System.ComponentModel;
using System.Drawing.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using ExpandableObjectConverter = System.ComponentModel.ExpandableObjectConverter;
using UITypeEditor = System.Drawing.Design.UITypeEditor;

/// <summary>
/// A set of parameters for creating a UA client monitored item.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Instances("BriviNex.EasyOpcUAFactory.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UAClientMonitoredItemParameters))]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Designable]
public class UAClientMonitoredItemParameters
{
    #region Construction and destruction

    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public UAClientMonitoredItemParameters()
    {
        // Reset is not virtual in this class, so no derived override runs during construction.
        Reset();
    }

    /// <summary>
    /// Clone constructor.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAClientMonitoredItemParameters([NotNull] UAClientMonitoredItemParameters clientMonitoredItemParameters)
    {
        if (clientMonitoredItemParameters == null) throw new ArgumentNullException("clientMonitoredItemParameters");
        // Reset is not called here; instead, each of the five properties is copied from the
        // source. A property added to the class must also be added here, to Reset, to MembersEqual
        // and to GetHashCode, or copies and comparisons will miss it.
        CheckMonitoredItemId = clientMonitoredItemParameters.CheckMonitoredItemId;
        RequireValidRevisedSamplingInterval = clientMonitoredItemParameters.RequireValidRevisedSamplingInterval;
        RequireValidRevisedQueueSize = clientMonitoredItemParameters.RequireValidRevisedQueueSize;
        RetrialDelay = clientMonitoredItemParameters.RetrialDelay;
        SanitizeNotificationDataValue = clientMonitoredItemParameters.SanitizeNotificationDataValue;
    }

    #endregion

    #region Static properties

    /// <summary>
    /// A default set of parameters.
    /// </summary>
    [NotNull]
    public static UAClientMonitoredItemParameters Default
    {
        // A new instance on every read, so changing the returned object never alters what later
        // reads return.
        get { return new UAClientMonitoredItemParameters(); }
    }

    #endregion

    #region Constants

    /// <summary>
    /// CheckMonitoredItemId default value.
    /// </summary>
    public const bool DefaultCheckMonitoredItemId = false;

    /// <summary>
    /// RequireValidRevisedSamplingInterval default value.
    /// </summary>
    public const bool DefaultRequireValidRevisedSamplingInterval = false;

    /// <summary>
    /// RequireValidRevisedQueueSize default value.
    /// </summary>
    public const bool DefaultRequireValidRevisedQueueSize = false;

    /// <summary>
    /// RetrialDelay default value.
    /// </summary>
    public const int DefaultRetrialDelay = 60000;

    /// <summary>
    /// SanitizeNotificationDataValue default value.
    /// </summary>
    public const bool DefaultSanitizeNotificationDataValue = false;

    #endregion

    #region Operators

    /// <summary>
    /// Compares two objects for equality.
    /// </summary>
    /// <returns>True if the objects are equal.</returns>
    public static bool operator ==([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
    {
        // object.Equals(object, object) handles nulls: two nulls are equal, one null is unequal,
        // and otherwise the Equals override decides.
        return Equals(left, right);
    }

    /// <summary>
    /// Compares two objects for inequality.
    /// </summary>
    /// <returns>True if the objects are different.</returns>
    public static bool operator !=([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
    {
        return !Equals(left, right);
    }

    #endregion


    /// <summary>
    /// Check the monitored item ID.
    /// </summary>
    [DefaultValue(DefaultCheckMonitoredItemId)]
    [Description("Check the monitored item ID.")]
    public bool CheckMonitoredItemId { get; set; }

    /// <summary>
    /// Enforce that the server provides a valid revised sampling interval.
    /// </summary>
    [DefaultValue(DefaultRequireValidRevisedSamplingInterval)]
    [Description("Enforce that the server provides a valid revised queue size.")]
    public bool RequireValidRevisedSamplingInterval { get; set; }

    /// <summary>
    /// Enforce that the server provides a valid revised queue size.
    /// </summary>
    [DefaultValue(DefaultRequireValidRevisedQueueSize)]
    [Description("Enforce that the server provides a valid revised queue size.")]
    public bool RequireValidRevisedQueueSize { get; set; }

    /// <summary>
    /// A delay before the component will try to recreate the monitored item (in milliseconds).
    /// </summary>
    [DefaultValue(DefaultRetrialDelay)]
    [Description("A delay before the component will try to recreate the monitored item (in milliseconds).")]
    [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, " +
        "PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    public int RetrialDelay { get; set; }

    /// <summary>
    /// Sanitize the data value in notification messages.
    /// </summary>
    [DefaultValue(DefaultSanitizeNotificationDataValue)]
    [Description("Sanitize the data value in notification messages.")]
    public bool SanitizeNotificationDataValue { get; set; }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    public override bool Equals([CanBeNull] object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // An exact type match keeps Equals symmetric between this class and derived classes; the
        // cast below cannot fail.
        if (obj.GetType() != GetType()) return false;
        return MembersEqual((UAClientMonitoredItemParameters)obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    public override int GetHashCode()
    {
        // Multiplies the running value by 397 and XORs in each member's hash. With all defaults,
        // the three false flags leave 0, and RetrialDelay gives 0 * 397 ^ 60000 = 60000. The last
        // false flag then gives 60000 * 397 ^ 0 = 23820000.
        int result = 0;
        result = (result * 397) ^ CheckMonitoredItemId.GetHashCode();
        result = (result * 397) ^ RequireValidRevisedSamplingInterval.GetHashCode();
        result = (result * 397) ^ RequireValidRevisedQueueSize.GetHashCode();
        result = (result * 397) ^ RetrialDelay.GetHashCode();
        result = (result * 397) ^ SanitizeNotificationDataValue.GetHashCode();
        return result;
    }

    /// <summary>
    /// Resets the class to default values.
    /// </summary>
    public void Reset()
    {
        CheckMonitoredItemId = DefaultCheckMonitoredItemId;
        RequireValidRevisedSamplingInterval = DefaultRequireValidRevisedSamplingInterval;
        RequireValidRevisedQueueSize = DefaultRequireValidRevisedQueueSize;
        // 60000 ms, that is, one minute before the monitored item is recreated.
        RetrialDelay = DefaultRetrialDelay;
        SanitizeNotificationDataValue = DefaultSanitizeNotificationDataValue;
    }

    /// <summary>
    /// Returns a <see cref="String"/> that represents the current composition.
    /// </summary>
    [NotNull]
    public override string ToString()
    {
        // Shows only RetrialDelay, so instances that differ only in their flags print alike;
        // defaults give "{RetrialDelay=60000}".
        return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{{0}={1}}}", "RetrialDelay", RetrialDelay);
    }

    /// <summary>
    /// Returns an indication whether members of this object are equal to those in another object.
    /// </summary>
    /// <param name="other">An object to compare to.</param>
    /// <returns>True if members of the two objects are equal.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UAClientMonitoredItemParameters other)
    {
        // The overloaded operator reaches object.Equals, so this null test does not recurse.
        // Equals itself never passes null here.
        if (other == null) throw new ArgumentNullException("other");

        return
            CheckMonitoredItemId == other.CheckMonitoredItemId &&
            RequireValidRevisedSamplingInterval == other.RequireValidRevisedSamplingInterval &&
            RequireValidRevisedQueueSize == other.RequireValidRevisedQueueSize &&
            RetrialDelay == other.RetrialDelay &&
            SanitizeNotificationDataValue == other.SanitizeNotificationDataValue;
    }
};

}
