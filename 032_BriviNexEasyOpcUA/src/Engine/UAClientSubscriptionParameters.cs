using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA.Engine
{
/// <summary>
/// Contains parameters that influence the behavior of the component on the subscription level.
/// </summary>
[Serializable]
[ComVisible(true)]
[ComDefaultInterface(typeof(_UAClientSubscriptionParameters))]
[Description("Contains parameters that influence the behavior of the component on the subscription level.")]
[Designable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[ClassInterface(ClassInterfaceType.None)]
[Guid("E35F93F4-7F3C-4787-95D5-AF8FE737531D")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
[Instances("BriviNex.EasyOpcUAFactory.Engine.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory")]
[Instances(typeof(UAClientSubscriptionParameters))]
public class UAClientSubscriptionParameters : Parameters, _UAClientSubscriptionParameters
{
    /// <summary>
    /// A constructor initializing the object with default values of its public properties.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAClientSubscriptionParameters()
    {
        // Defaults are assigned only through Reset, so the parameterless constructor and Reset
        // cannot drift apart. A new property must be added here and also to the copy constructor,
        // MembersEqual and GetHashCode.
        Reset();
    }

    /// <summary>
    /// A copy constructor creating the object based on an existing instance.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAClientSubscriptionParameters(
        [NotNull] UAClientSubscriptionParameters clientSubscriptionParameters)
    {
        // The argument is checked before any member is copied, so a null source throws and leaves
        // nothing half-copied.
        ContractUtils.RequiresNotNull(clientSubscriptionParameters, nameof(clientSubscriptionParameters));

        // The member list is the same as in Reset, MembersEqual and GetHashCode. A copy then
        // compares equal to its source and has the same hash.
        AllowPublishTimeAhead = clientSubscriptionParameters.AllowPublishTimeAhead;
        AllowPublishTimeStale = clientSubscriptionParameters.AllowPublishTimeStale;
        AssumedMinimumKeepAliveCount = clientSubscriptionParameters.AssumedMinimumKeepAliveCount;
        AssumedMinimumLifetimeCount = clientSubscriptionParameters.AssumedMinimumLifetimeCount;
        AssumedMinimumPublishingInterval = clientSubscriptionParameters.AssumedMinimumPublishingInterval;
        CheckSubscriptionId = clientSubscriptionParameters.CheckSubscriptionId;
        FastestKeepAliveInterval = clientSubscriptionParameters.FastestKeepAliveInterval;
        FastestKeepAliveIntervalDebug = clientSubscriptionParameters.FastestKeepAliveIntervalDebug;
        FastestLifetimeInterval = clientSubscriptionParameters.FastestLifetimeInterval;
        FastestLifetimeIntervalDebug = clientSubscriptionParameters.FastestLifetimeIntervalDebug;
        KeepAliveCount = clientSubscriptionParameters.KeepAliveCount;
        LifetimeCount = clientSubscriptionParameters.LifetimeCount;
        MaxLifetimeDueTime = clientSubscriptionParameters.MaxLifetimeDueTime;
        PublishStatusChangedQueueLimit = clientSubscriptionParameters.PublishStatusChangedQueueLimit;
        RequireMinimumRevisedLifetimeCount = clientSubscriptionParameters.RequireMinimumRevisedLifetimeCount;
        RetrialDelay = clientSubscriptionParameters.RetrialDelay;
    }


    /// <summary>
    /// The default value of the <see cref="PublishStatusChangedQueueLimit"/> property.
    /// </summary>
    public const int DefaultPublishStatusChangedQueueLimit = 100;

    /// <summary>
    /// The default value of the <see cref="RetrialDelay"/> property.
    /// </summary>
    public const int DefaultRetrialDelay = 3_000;

    /// <summary>
    /// The default value of the <see cref="FastestKeepAliveInterval"/> property.
    /// </summary>
    public const int DefaultFastestKeepAliveInterval = 5_000;

    /// <summary>
    /// The default value of the <see cref="FastestKeepAliveIntervalDebug"/> property when a debugger is attached.
    /// </summary>
    public const int DefaultFastestKeepAliveIntervalDebug = 86_400_000; // 1 day

    /// <summary>
    /// The default value of the <see cref="AssumedMinimumKeepAliveCount"/> property.
    /// </summary>
    public const int DefaultAssumedMinimumKeepAliveCount = 2;

    /// <summary>
    /// The default value of the <see cref="KeepAliveCount"/> property.
    /// </summary>
    public const int DefaultKeepAliveCount = 10;

    /// <summary>
    /// The default value of the <see cref="FastestLifetimeInterval"/> property.
    /// </summary>
    public const int DefaultFastestLifetimeInterval = 15_000;

    /// <summary>
    /// The default value of the <see cref="FastestLifetimeIntervalDebug"/> property.
    /// </summary>
    public const int DefaultFastestLifetimeIntervalDebug = 259_200_000; // 3 days

    /// <summary>
    /// The default value of the <see cref="AssumedMinimumLifetimeCount"/> property.
    /// </summary>
    public const int DefaultAssumedMinimumLifetimeCount = DefaultAssumedMinimumKeepAliveCount * 3;

    /// <summary>
    /// The default value of the <see cref="LifetimeCount"/> property.
    /// </summary>
    public const int DefaultLifetimeCount = 1_000;

    /// <summary>
    /// The default value of the <see cref="CheckSubscriptionId"/> property.
    /// </summary>
    public const bool DefaultCheckSubscriptionId = false;

    /// <summary>
    /// The default value of the <see cref="AssumedMinimumPublishingInterval"/> property.
    /// </summary>
    public const int DefaultAssumedMinimumPublishingInterval = 100;

    /// <summary>
    /// The default value of the <see cref="AllowPublishTimeAhead"/> property.
    /// </summary>
    public const bool DefaultAllowPublishTimeAhead = true;

    /// <summary>
    /// The default value of the <see cref="AllowPublishTimeStale"/> property.
    /// </summary>
    public const bool DefaultAllowPublishTimeStale = true;

    /// <summary>
    /// The default value of the <see cref="RequireMinimumRevisedLifetimeCount"/> property.
    /// </summary>
    public const bool DefaultRequireMinimumRevisedLifetimeCount = false;

    /// <summary>
    /// The default value of the <see cref="MaxLifetimeDueTime"/> property.
    /// </summary>
    public const Double DefaultMaxLifetimeDueTime = 2_147_483_646.0; // (Int32.MaxValue - 1.0)

    /// <summary>
    /// A static ("global") instance of the class immutable and initialized with general default values of its public
    /// properties.
    /// </summary>
    [NotNull]
    public static UAClientSubscriptionParameters Default
    {
        get
        {
            // This is a contract declaration that the getter never returns null. It does not
            // itself build the result.
            ContractUtils.EnsuresNotNullResult<UAClientSubscriptionParameters>();

            // Each read builds a fresh instance, so a caller that changes the returned object does
            // not affect any later reader of Default. Compare against it with == or Equals, which
            // compare values, not identity.
            return new UAClientSubscriptionParameters();
        }
    }

    public static bool operator ==([CanBeNull] UAClientSubscriptionParameters left, [CanBeNull] UAClientSubscriptionParameters right)
    {
        // The static Object.Equals returns true when both sides are null and false when only one
        // is. Otherwise it calls the Equals override, so == compares values and never throws on
        // null.
        return Equals(left, right);
    }

    public static bool operator !=([CanBeNull] UAClientSubscriptionParameters left, [CanBeNull] UAClientSubscriptionParameters right)
    {
        // This is kept as the exact negation of ==, so the two operators always agree.
        return !Equals(left, right);
    }

    /// <summary>
    /// Assumed minimum publishing interval. For client overflow protection.
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    [Description(@"Assumed minimum publishing interval. For client overflow protection.")]
    [Category("Advanced")]
    [DefaultValue(DefaultAssumedMinimumPublishingInterval)]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    // ReSharper disable once MemberCanBePrivate.Global
    public Int32 AssumedMinimumPublishingInterval
    {
        get => _assumedMinimumPublishingInterval;
        set => _assumedMinimumPublishingInterval = CheckValue(value, value > 0);
    }

    private Int32 _assumedMinimumPublishingInterval;

    /// <summary>
    /// Assumed minimum keep-alive count. For client overflow protection.
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    [Description(@"Assumed minimum publishing interval. For client overflow protection.")]
    [Category("Advanced")]
    [DefaultValue(DefaultAssumedMinimumKeepAliveCount)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    // ReSharper disable once MemberCanBePrivate.Global
    public Int32 AssumedMinimumKeepAliveCount
    {
        get => _assumedMinimumKeepAliveCount;
        set => _assumedMinimumKeepAliveCount = CheckValue(value, value > 0);
    }

    private Int32 _assumedMinimumKeepAliveCount;

    /// <summary>
    /// Assumed minimum lifetime count. For client overflow protection.
    /// </summary>
    [Description(@"Assumed minimum publishing interval. For client overflow protection.")]
    [Category("Advanced")]
    [DefaultValue(DefaultAssumedMinimumLifetimeCount)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    public Int32 AssumedMinimumLifetimeCount
    {
        get => _assumedMinimumLifetimeCount;
        set => _assumedMinimumLifetimeCount = CheckValue(value, value > 0);
    }

    private Int32 _assumedMinimumLifetimeCount;

    /// <summary>
    /// The fastest keep-alive interval that the client will request from the server.
    /// </summary>
    [Description(@"The fastest keep-alive interval that the client will request from the server.")]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [DefaultValue(DefaultFastestKeepAliveInterval)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    public int FastestKeepAliveInterval
    {
        get => _fastestKeepAliveInterval;
        set => _fastestKeepAliveInterval = CheckValue(value, value > 0);
    }

    private int _fastestKeepAliveInterval;

    /// <summary>
    /// The fastest keep-alive interval that the client will request from the server when a debugger is attached.
    /// </summary>
    [Description(@"The fastest keep-alive interval that the client will request from the server when a debugger is attached.")]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [DefaultValue(DefaultFastestKeepAliveIntervalDebug)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    public int FastestKeepAliveIntervalDebug
    {
        get => _fastestKeepAliveIntervalDebug;
        set => _fastestKeepAliveIntervalDebug = CheckValue(value, value > 0);
    }

    private int _fastestKeepAliveIntervalDebug;

    /// <summary>
    /// The fastest lifetime interval that the client will request from the server.
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    [Description(@"The fastest lifetime interval that the client will request from the server.")]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [DefaultValue(DefaultFastestLifetimeInterval)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    // ReSharper disable once MemberCanBePrivate.Global
    public int FastestLifetimeInterval
    {
        get => _fastestLifetimeInterval;
        set => _fastestLifetimeInterval = CheckValue(value, value > 0);
    }

    private int _fastestLifetimeInterval;

    /// <summary>
    /// The fastest lifetime interval that the client will request from the server when a debugger is attached.
    /// </summary>
    [Description(@"The fastest lifetime interval that the client will request from the server when a debugger is attached.")]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [DefaultValue(DefaultFastestLifetimeIntervalDebug)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    public int FastestLifetimeIntervalDebug
    {
        get => _fastestLifetimeIntervalDebug;
        set => _fastestLifetimeIntervalDebug = CheckValue(value, value > 0);
    }

    private int _fastestLifetimeIntervalDebug;

    /// <summary>
    /// Number of empty publishing cycles before the server returns a keep-alive message.
    /// </summary>
    [Description(@"Number of empty publishing cycles before the server returns a keep-alive message.")]
    [DefaultValue(DefaultKeepAliveCount)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(1_000)]
    [ValidValue(1)]
    [ValidValue(0)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    public Int32 KeepAliveCount
    {
        get => _keepAliveCount;
        set => _keepAliveCount = CheckValue(value, value >= 0);
    }

    private Int32 _keepAliveCount;

    /// <summary>
    /// Number of missing publishing cycles before the server closes the subscription.
    /// </summary>
    [Description(@"Number of missing publishing cycles before the server closes the subscription.")]
    [Category("Advanced")]
    [DefaultValue(DefaultLifetimeCount)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(1_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    // ReSharper disable once MemberCanBePrivate.Global
    public Int32 LifetimeCount
    {
        get => _lifetimeCount;
        set => _lifetimeCount = CheckValue(value, value > 0);
    }

    private Int32 _lifetimeCount;

    /// <summary>
    /// Maximum lifetime due time. For server overflow protection.
    /// </summary>
    [Description(@"Maximum lifetime due time. For server overflow protection.")]
    [DefaultValue(DefaultMaxLifetimeDueTime)]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsDoubleEditor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [PropertyBehavior(true)]
    [ValidValue(2_000d)]
    [ValidValue(1d)]
    [ValidValue(double.Epsilon)]
    [ValidValue(2_147_483_647d)]
    [InvalidValue(double.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000d, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1d, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-double.Epsilon, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0d, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(2_147_483_647.001, typeof(ArgumentOutOfRangeException))]
    public Double MaxLifetimeDueTime
    {
        get => _maxLifetimeDueTime;
        set => _maxLifetimeDueTime = CheckValue(value, !(value <= 0 || value > Int32.MaxValue));
    }

    private Double _maxLifetimeDueTime;

    /// <summary>
    /// Capacity of the queue that holds publish status changes.
    /// </summary>
    [Description(@"Capacity of the queue that holds publish status changes.")]
    [DefaultValue(DefaultPublishStatusChangedQueueLimit)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    public int PublishStatusChangedQueueLimit
    {
        get => _publishStatusChangedQueueLimit;
        set => _publishStatusChangedQueueLimit = CheckValue(value, value > 0);
    }

    private int _publishStatusChangedQueueLimit;

    /// <summary>
    /// A delay before the component will try to recreate the subscription (in milliseconds).
    /// </summary>
    [Description(@"A delay before the component will try to recreate the subscription (in milliseconds).")]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign", typeof(UITypeEditor))]
    [DefaultValue(DefaultRetrialDelay)]
    [RefreshProperties(RefreshProperties.All)]
    [PropertyBehavior(true)]
    [ValidValue(Int32.MaxValue)]
    [ValidValue(2_000)]
    [ValidValue(1)]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2_000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
    public int RetrialDelay
    {
        get => _retrialDelay;
        set => _retrialDelay = CheckValue(value, value > 0);
    }

    private int _retrialDelay;

    /// <summary>
    /// Check the subscription ID.
    /// </summary>
    [Description(@"Check the subscription ID.")]
    [DefaultValue(DefaultCheckSubscriptionId)]
    [PropertyBehavior(true)]
    [ValidValue(true)]
    [ValidValue(false)]
    public Boolean CheckSubscriptionId { get; set; }

    /// <summary>
    /// Determines whether notification messages with publish time that is too much stale will be accepted for processing.
    /// </summary>
    [Description(@"Determines whether notification messages with publish time that is too much stale will be accepted for processing.")]
    [DefaultValue(DefaultAllowPublishTimeStale)]
    [PropertyBehavior(true)]
    [ValidValue(true)]
    [ValidValue(false)]
    public Boolean AllowPublishTimeStale { get; set; }

    /// <summary>
    /// Determines whether notification messages with publish time that is too much ahead will be accepted for processing.
    /// </summary>
    [Description(@"Determines whether notification messages with publish time that is too much ahead will be accepted for processing.")]
    [DefaultValue(DefaultAllowPublishTimeAhead)]
    [PropertyBehavior(true)]
    [ValidValue(true)]
    [ValidValue(false)]
    public Boolean AllowPublishTimeAhead { get; set; }

    /// <summary>
    /// Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.
    /// </summary>
    [Description(@"Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.")]
    [DefaultValue(DefaultRequireMinimumRevisedLifetimeCount)]
    [PropertyBehavior(true)]
    [ValidValue(true)]
    [ValidValue(false)]
    // ReSharper disable once MemberCanBePrivate.Global
    public Boolean RequireMinimumRevisedLifetimeCount { get; set; }

    /// <inheritdoc />
    public override Boolean Equals(Object obj)
    {
        // A null argument gives false before any member is read.
        if (ReferenceEquals(null, obj))
        {
            return false;
        }
        // The same reference is always equal to itself, which skips comparing each member.
        if (ReferenceEquals(this, obj))
        {
            return true;
        }
        // Requiring the exact runtime type makes an instance of a derived class unequal to a base
        // instance with the same values. Without this check, a.Equals(b) and b.Equals(a) could
        // disagree.
        if (obj.GetType() != GetType())
        {
            return false;
        }
        // The cast cannot fail, because the type check above guarantees obj is this exact type.
        return MembersEqual((UAClientSubscriptionParameters)obj);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Wrap-around on overflow is intended here; the multiply by 397 would otherwise throw in a
        // checked build.
        unchecked
        {
            int result = 0;
            // The multiply binds tighter than the XOR, so each step is (result * 397) ^ hash.
            // Starting from 0 with both publish-time flags true, whose hash is 1: 0 * 397 ^ 1 = 1,
            // then 1 * 397 ^ 1 = 396.
            result = result * 397 ^ AllowPublishTimeAhead.GetHashCode();
            result = result * 397 ^ AllowPublishTimeStale.GetHashCode();
            result = result * 397 ^ AssumedMinimumKeepAliveCount.GetHashCode();
            result = result * 397 ^ AssumedMinimumLifetimeCount.GetHashCode();
            result = result * 397 ^ AssumedMinimumPublishingInterval.GetHashCode();
            result = result * 397 ^ CheckSubscriptionId.GetHashCode();
            result = result * 397 ^ FastestKeepAliveInterval.GetHashCode();
            result = result * 397 ^ FastestKeepAliveIntervalDebug.GetHashCode();
            result = result * 397 ^ FastestLifetimeInterval.GetHashCode();
            result = result * 397 ^ FastestLifetimeIntervalDebug.GetHashCode();
            result = result * 397 ^ KeepAliveCount.GetHashCode();
            result = result * 397 ^ LifetimeCount.GetHashCode();
            // Double.GetHashCode pairs with the Double.Equals call in MembersEqual. Both treat NaN
            // as equal to itself, so equal objects always hash alike.
            result = result * 397 ^ MaxLifetimeDueTime.GetHashCode();
            result = result * 397 ^ PublishStatusChangedQueueLimit.GetHashCode();
            result = result * 397 ^ RequireMinimumRevisedLifetimeCount.GetHashCode();
            // An Int32 hashes to its own value, so using RetrialDelay directly gives the same
            // result as calling GetHashCode on it.
            result = result * 397 ^ RetrialDelay;
            return result;
        }
    }

    /// <summary>
    /// Resets all public properties to their default values.
    /// </summary>
    public void Reset()
    {
        AllowPublishTimeAhead = DefaultAllowPublishTimeAhead;
        AllowPublishTimeStale = DefaultAllowPublishTimeStale;
        AssumedMinimumKeepAliveCount = DefaultAssumedMinimumKeepAliveCount;
        // The default is DefaultAssumedMinimumKeepAliveCount * 3 = 2 * 3 = 6, which keeps the
        // assumed lifetime at three times the assumed keep-alive count.
        AssumedMinimumLifetimeCount = DefaultAssumedMinimumLifetimeCount;
        AssumedMinimumPublishingInterval = DefaultAssumedMinimumPublishingInterval;
        CheckSubscriptionId = DefaultCheckSubscriptionId;
        FastestKeepAliveInterval = DefaultFastestKeepAliveInterval;
        // The debugger defaults are much longer: 86,400,000 ms is one day here, and 259,200,000 ms
        // is three days for the lifetime. A paused debug session then does not let the keep-alive
        // or lifetime run out.
        FastestKeepAliveIntervalDebug = DefaultFastestKeepAliveIntervalDebug;
        FastestLifetimeInterval = DefaultFastestLifetimeInterval;
        FastestLifetimeIntervalDebug = DefaultFastestLifetimeIntervalDebug;
        // KeepAliveCount is the one count whose declared valid values include 0. LifetimeCount and
        // the assumed counts list 0 as invalid.
        KeepAliveCount = DefaultKeepAliveCount;
        LifetimeCount = DefaultLifetimeCount;
        // The default is Int32.MaxValue - 1 = 2,147,483,646. The declared valid range reaches
        // 2,147,483,647, and anything above it, such as 2,147,483,647.001, is listed as invalid.
        MaxLifetimeDueTime = DefaultMaxLifetimeDueTime;
        PublishStatusChangedQueueLimit = DefaultPublishStatusChangedQueueLimit;
        RequireMinimumRevisedLifetimeCount = DefaultRequireMinimumRevisedLifetimeCount;
        RetrialDelay = DefaultRetrialDelay;
    }

    /// <summary>
    /// Returns a <see cref="string"/> that can be used for debugging or tracing purposes.
    /// The value returned is meant merely for diagnostic purposes and its actual content is subject to change.
    /// </summary>
    /// <returns>
    /// A <see cref="string"/> that can be used for debugging or tracing purposes.
    /// </returns>
    [NotNull]
    public override string ToString()
    {
        // Only RetrialDelay appears in the output. The doubled braces are format escapes, so the
        // default instance prints as {RetrialDelay=3000}.
        return
            String.Format(CultureInfo.CurrentCulture,
                "{{{0}={1}}}", nameof(RetrialDelay), RetrialDelay);
    }

    #region _UAClientSubscriptionParameters implementation

    /// <summary>
    /// The COM interface exposes the diagnostic text through a property, because COM clients cannot
    /// call the ToString override.
    /// </summary>
    string _UAClientSubscriptionParameters.DisplayString => ToString();

    /// <summary>
    /// Internal use.
    /// </summary>
    string _UAClientSubscriptionParameters.StandardName
    {
        get
        {
            // This states the non-null contract for StandardName as seen through this interface.
            // The value comes from the base _Parameters implementation.
            ContractUtils.EnsuresNotNullResult<string>();

            // The cast routes through the base _Parameters implementation, so both interfaces read
            // and write one stored value.
            return ((_Parameters)this).StandardName;
        }
        set
        {
            ((_Parameters)this).StandardName = value;
        }
    }

    /// <summary>
    /// This is an explicit implementation, so COM clients can get the runtime type through the
    /// interface, while managed callers still see the ordinary Object.GetType.
    /// </summary>
    Type _UAClientSubscriptionParameters.GetType()
    {
        return GetType();
    }

    #endregion

    /// <summary>
    /// Compares the current object with another object of the same type for equality.
    /// </summary>
    /// <param name="other">The object to be compared with this instance.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UAClientSubscriptionParameters other)
    {
        // Equals only calls this with a non-null object of the same type. Derived classes calling
        // it directly must also pass a non-null value.
        ContractUtils.RequiresNotNull(other, nameof(other));
        // Double is compared with Equals rather than ==, so that NaN matches NaN the same way
        // GetHashCode treats it.
        return
            AllowPublishTimeAhead == other.AllowPublishTimeAhead &&
                AllowPublishTimeStale == other.AllowPublishTimeStale &&
                AssumedMinimumKeepAliveCount == other.AssumedMinimumKeepAliveCount &&
                AssumedMinimumLifetimeCount == other.AssumedMinimumLifetimeCount &&
                AssumedMinimumPublishingInterval == other.AssumedMinimumPublishingInterval &&
                CheckSubscriptionId == other.CheckSubscriptionId &&
                FastestKeepAliveInterval == other.FastestKeepAliveInterval &&
                FastestKeepAliveIntervalDebug == other.FastestKeepAliveIntervalDebug &&
                FastestLifetimeInterval == other.FastestLifetimeInterval &&
                FastestLifetimeIntervalDebug == other.FastestLifetimeIntervalDebug &&
                KeepAliveCount == other.KeepAliveCount &&
                LifetimeCount == other.LifetimeCount &&
                MaxLifetimeDueTime.Equals(other.MaxLifetimeDueTime) &&
                PublishStatusChangedQueueLimit == other.PublishStatusChangedQueueLimit &&
                RequireMinimumRevisedLifetimeCount == other.RequireMinimumRevisedLifetimeCount &&
                RetrialDelay == other.RetrialDelay;
    }

    private static T CheckValue<T>(T value, bool isValid)
    {
        if (!isValid)
        {
            throw new ArgumentOutOfRangeException(nameof(value), value, null);
        }
        return value;
    }
}
}
