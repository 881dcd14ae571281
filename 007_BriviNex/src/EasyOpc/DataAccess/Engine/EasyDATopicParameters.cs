using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    /// <summary>
    ///   Contains parameters that influence operations that target a specific OPC item.
    /// </summary>
    [CLSCompliant(true)]
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyDATopicParameters))]
    [Guid("14C5FA83-225D-4606-9EF5-B8310659C232")]
    [Instances(typeof(EasyDATopicParameters))]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDATopicParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [MembersFrom(typeof(_Parameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Description("Contains parameters that influence operations that target a specific OPC item.")]
    public class EasyDATopicParameters : BriviNex.BaseLib.Parameters,
        _EasyDATopicParameters, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        ///   Specifies the value of the <see cref="AbandonIntervalMinimum"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const int DefaultAbandonIntervalMinimum = 50000;

        /// <summary>
        ///   Specifies the value of the <see cref="AbandonRateMultiplier"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultAbandonRateMultiplier = 5.0f;

        /// <summary>
        ///   Specifies the value of the <see cref="ExactManualGroupMatch"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const bool DefaultExactManualGroupMatch = true;

        /// <summary>
        ///   Specifies the value of the <see cref="FastestAutomaticUpdateRate"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const int DefaultFastestAutomaticUpdateRate = 50;

        /// <summary>
        ///   Specifies the value of the <see cref="FastestManualUpdateRate"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const int DefaultFastestManualUpdateRate = 20;

        /// <summary>
        ///   Specifies the value of the <see cref="HighestManualPercentDeadband"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultHighestManualPercentDeadband = 100.0f;

        /// <summary>
        ///   Specifies the value of the <see cref="LowestManualPercentDeadband"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultLowestManualPercentDeadband = 0.0f;

        /// <summary>
        ///   Specifies the value of the <see cref="SlowdownWeight"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultSlowdownWeight = 1.0f;

        /// <summary>
        ///   Specifies the value of the <see cref="SlowestAutomaticUpdateRate"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const int DefaultSlowestAutomaticUpdateRate = 1800000;

        /// <summary>
        ///   Specifies the value of the <see cref="SlowestManualUpdateRate"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const int DefaultSlowestManualUpdateRate = 86400000;

        /// <summary>
        ///   Specifies the value of the <see cref="SpeedupWeight"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultSpeedupWeight = 2.0f;

        /// <summary>
        ///   Specifies the value of the <see cref="TopicRetrialDelay"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const int DefaultTopicRetrialDelay = 60000;

        /// <summary>
        ///   Specifies the value of the <see cref="UpdateRateNegativeHysteresis"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultUpdateRateNegativeHysteresis = 29.0f;

        /// <summary>
        ///   Specifies the value of the <see cref="UpdateRatePositiveHysteresis"/> property in the
        ///   default parameter instance returned by the <see cref="Default"/> property in the current version.
        /// </summary>
        public const float DefaultUpdateRatePositiveHysteresis = 67.0f;

        ///////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        ///   The <see cref="TopicRetrialDelay"/> property backing variable.
        /// </summary>
        private int _topicRetrialDelay = DefaultTopicRetrialDelay;

        /// <summary>
        ///   The <see cref="UpdateRateNegativeHysteresis"/> property backing variable.
        /// </summary>
        private float _updateRateNegativeHysteresis = DefaultUpdateRateNegativeHysteresis;

        /// <summary>
        ///   The <see cref="UpdateRatePositiveHysteresis"/> property backing variable.
        /// </summary>
        private float _updateRatePositiveHysteresis = DefaultUpdateRatePositiveHysteresis;

        /// <summary>
        ///   The <see cref="AbandonIntervalMinimum"/> property backing variable.
        /// </summary>
        private int _abandonIntervalMinimum = DefaultAbandonIntervalMinimum;

        /// <summary>
        ///   The <see cref="AbandonRateMultiplier"/> property backing variable.
        /// </summary>
        private float _abandonRateMultiplier = DefaultAbandonRateMultiplier;

        /// <summary>
        ///   The <see cref="ExactManualGroupMatch"/> property backing variable.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _exactManualGroupMatch = DefaultExactManualGroupMatch;

        /// <summary>
        ///   The <see cref="FastestAutomaticUpdateRate"/> property backing variable.
        /// </summary>
        private int _fastestAutomaticUpdateRate = DefaultFastestAutomaticUpdateRate;

        /// <summary>
        ///   The <see cref="FastestManualUpdateRate"/> property backing variable.
        /// </summary>
        private int _fastestManualUpdateRate = DefaultFastestManualUpdateRate;

        /// <summary>
        ///   The <see cref="HighestManualPercentDeadband"/> property backing variable.
        /// </summary>
        private float _highestManualPercentDeadband = DefaultHighestManualPercentDeadband;

        /// <summary>
        ///   The <see cref="LowestManualPercentDeadband"/> property backing variable.
        /// </summary>
        private float _lowestManualPercentDeadband;

        /// <summary>
        ///   The <see cref="SlowdownWeight"/> property backing variable.
        /// </summary>
        private float _slowdownWeight = DefaultSlowdownWeight;

        /// <summary>
        ///   The <see cref="SlowestAutomaticUpdateRate"/> property backing variable.
        /// </summary>
        private int _slowestAutomaticUpdateRate = DefaultSlowestAutomaticUpdateRate;

        /// <summary>
        ///   The <see cref="SlowestManualUpdateRate"/> property backing variable.
        /// </summary>
        private int _slowestManualUpdateRate = DefaultSlowestManualUpdateRate;

        /// <summary>
        ///   The <see cref="SpeedupWeight"/> property backing variable.
        /// </summary>
        private float _speedupWeight = DefaultSpeedupWeight;

        ///////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        ///   Initializes the instance with defaults.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public EasyDATopicParameters()
        {
        }

        /// <summary>
        ///   Initializes the instance with values copied from another instance.
        /// </summary>
        /// <param name="topicParameters">The other instance.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyDATopicParameters([NotNull] EasyDATopicParameters topicParameters)
        {
            #region Contract

            // Null is rejected before any field is read, so a failed call leaves no partly built
            // instance. The fields are then copied directly rather than through the setters. No
            // range checks run again, no PropertyChanged is raised, and the source's listeners are
            // not carried over.
            if (topicParameters == null)
                // ReSharper disable NotResolvedInText
                throw new ArgumentNullException("topicParameters");
            // ReSharper restore NotResolvedInText

            #endregion

            _abandonIntervalMinimum = topicParameters._abandonIntervalMinimum;
            _abandonRateMultiplier = topicParameters._abandonRateMultiplier;
            _exactManualGroupMatch = topicParameters._exactManualGroupMatch;
            _fastestAutomaticUpdateRate = topicParameters._fastestAutomaticUpdateRate;
            _fastestManualUpdateRate = topicParameters._fastestManualUpdateRate;
            _highestManualPercentDeadband = topicParameters._highestManualPercentDeadband;
            _lowestManualPercentDeadband = topicParameters._lowestManualPercentDeadband;
            _slowdownWeight = topicParameters._slowdownWeight;
            _slowestAutomaticUpdateRate = topicParameters._slowestAutomaticUpdateRate;
            _slowestManualUpdateRate = topicParameters._slowestManualUpdateRate;
            _speedupWeight = topicParameters._speedupWeight;
            _topicRetrialDelay = topicParameters._topicRetrialDelay;
            _updateRateNegativeHysteresis = topicParameters._updateRateNegativeHysteresis;
            _updateRatePositiveHysteresis = topicParameters._updateRatePositiveHysteresis;
        }

        /// <summary>
        ///   Returns an instance with values set to their defaults.
        /// </summary>
        [NotNull]
        public static EasyDATopicParameters Default
        {
            // A new instance is built on every read, so changing the returned object never changes
            // what later reads of Default return.
            get { return new EasyDATopicParameters(); }
        }

        #region "TopicRetrialDelay" property

        /// <summary>
        ///   Topic retrial delay. Number of milliseconds.
        /// </summary>
        [Description("Topic retrial delay. Number of milliseconds.")]
        [DefaultValue(DefaultTopicRetrialDelay)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        // End of Testing
        public int TopicRetrialDelay
        {
            get { return _topicRetrialDelay; }
            set
            {
                #region Contract

                // Zero is accepted, so a retry can follow at once. Every negative value is
                // rejected, including -1, which the attributes above list as invalid here but as
                // valid for the timeout-checked properties further down.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                // Validation runs before this comparison, so an out-of-range value always throws.
                // Writing the stored value again returns early, and listeners only hear real
                // changes.
                if (value == _topicRetrialDelay)
                    return;
                _topicRetrialDelay = value;
                // The event is raised only after the field is stored, so a handler that reads the
                // property sees the new value. The name is passed as a literal and must match the
                // property name exactly.
                OnPropertyChanged("TopicRetrialDelay");
            }
        }

        #endregion

        #region "UpdateRateNegativeHysteresis" property

        /// <summary>
        ///   Hysteresis for negative update rate changes. In percent, between 0.0 and 100.0.
        /// </summary>
        [Description("Hysteresis for negative update rate changes. In percent, between 0.0 and 100.0.")]
        [DefaultValue(DefaultUpdateRateNegativeHysteresis)]
        // Testing
        [PropertyBehavior(true)]
        [ValidValue(0.0f)]
        [ValidValue(0.001f)]
        [ValidValue(1.0e-045f)]
        [ValidValue(55.5555f)]
        [ValidValue(99.9999f)]
        [ValidValue(100.0f)]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0E-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(100.001f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(222222, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MaxValue, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float UpdateRateNegativeHysteresis
        {
            get { return _updateRateNegativeHysteresis; }
            set
            {
                #region Contract

                // The upper bound is the value of DefaultHighestManualPercentDeadband, 100, so the
                // range is 0.0 to 100.0 inclusive. The negated form also rejects NaN, because
                // every comparison with NaN is false. For example, 100.001f and -1.0E-45f throw,
                // while 0.0f and 100.0f are stored. The default is 29.
                if (!(0.0f <= value && value <= DefaultHighestManualPercentDeadband))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                // -0.0f passes the range check and compares equal to 0.0f, so it counts as no
                // change when 0.0f is stored.
                if (value == _updateRateNegativeHysteresis)
                    return;
                _updateRateNegativeHysteresis = value;
                OnPropertyChanged("UpdateRateNegativeHysteresis");
            }
        }

        #endregion

        #region "UpdateRatePositiveHysteresis" property

        /// <summary>
        ///   Hysteresis for positive update rate changes. In percent, between 0.0 and 100.0.
        /// </summary>
        [Description("Hysteresis for positive update rate changes. In percent, between 0.0 and 100.0.")]
        [DefaultValue(DefaultUpdateRatePositiveHysteresis)]
        // Testing
        [PropertyBehavior(true)]
        [ValidValue(0.0f)]
        [ValidValue(0.001f)]
        [ValidValue(1.0e-045f)]
        [ValidValue(55.5555f)]
        [ValidValue(99.9999f)]
        [ValidValue(100.0f)]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0E-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(100.001f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(222222, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MaxValue, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float UpdateRatePositiveHysteresis
        {
            get { return _updateRatePositiveHysteresis; }
            set
            {
                #region Contract

                // Same 0.0 to 100.0 range and NaN rejection as the negative hysteresis. The two
                // hysteresis values are not checked against each other, and the default here is
                // 67.
                if (!(0.0f <= value && value <= DefaultHighestManualPercentDeadband))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _updateRatePositiveHysteresis)
                    return;
                _updateRatePositiveHysteresis = value;
                OnPropertyChanged("UpdateRatePositiveHysteresis");
            }
        }

        #endregion

        #region "AbandonIntervalMinimum" property

        /// <summary>
        ///   Abandon interval minimum. Number of milliseconds.
        /// </summary>
        [Description("Abandon interval minimum. Number of milliseconds.")]
        [DefaultValue(DefaultAbandonIntervalMinimum)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        // End of Testing
        public int AbandonIntervalMinimum
        {
            get { return _abandonIntervalMinimum; }
            set
            {
                #region Contract

                // The test attributes above expect -1 and 0 to be accepted and -4444 and
                // Int32.MinValue to be rejected. The default is 50000 ms, that is 50 seconds.
                if (!TimeoutUtilities.IsValidTimeout(value))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _abandonIntervalMinimum)
                    return;
                _abandonIntervalMinimum = value;
                OnPropertyChanged("AbandonIntervalMinimum");
            }
        }

        #endregion

        #region "AbandonRateMultiplier" property

        /// <summary>
        ///   Abandon rate multiplier. Must be greater than or equal to 1.0.
        /// </summary>
        [Description("Abandon rate multiplier. Must be greater than or equal to 1.0.")]
        [DefaultValue(DefaultAbandonRateMultiplier)]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(0.99999f, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1f)]
        [ValidValue(100f)]
        [ValidValue(222222f)]
        [ValidValue(float.MaxValue)]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float AbandonRateMultiplier
        {
            get { return _abandonRateMultiplier; }
            set
            {
                #region Contract

                // The IsInfinity test is needed because positive infinity satisfies value >= 1.0f
                // and would otherwise get through. The negated comparison rejects NaN and anything
                // below 1. For example, 0.99999f and 0f throw, while 1f and float.MaxValue are
                // stored. The default is 5.0.
                if (float.IsInfinity(value) || !(value >= 1.0f))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _abandonRateMultiplier)
                    return;
                _abandonRateMultiplier = value;
                OnPropertyChanged("AbandonRateMultiplier");
            }
        }

        #endregion

        #region "SpeedupWeight" property

        /// <summary>
        ///   Speed-up weight. Must be greater than or equal to 0.0.
        /// </summary>
        [Description("Speed-up weight. Must be greater than or equal to 0.0.")]
        [DefaultValue(DefaultSpeedupWeight)]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(-1f, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0f)]
        [ValidValue(1.0E-45f)]
        [ValidValue(100f)]
        [ValidValue(222222f)]
        [ValidValue(float.MaxValue)]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0E-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float SpeedupWeight
        {
            get { return _speedupWeight; }
            set
            {
                #region Contract

                // Same pattern as AbandonRateMultiplier with a lower bound of 0.0. Zero and the
                // smallest positive subnormal are accepted, while -1.0E-45f, NaN and both
                // infinities throw. The default is 2.0.
                if (float.IsInfinity(value) || !(value >= 0.0f))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _speedupWeight)
                    return;
                _speedupWeight = value;
                OnPropertyChanged("SpeedupWeight");
            }
        }

        #endregion

        #region "SlowdownWeight" property

        /// <summary>
        ///   Slow-down weight. Must be greater than or equal to 0.0.
        /// </summary>
        [Description("Slow-down weight. Must be greater than or equal to 0.0.")]
        [DefaultValue(DefaultSlowdownWeight)]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(-1f, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0f)]
        [ValidValue(1.0E-45f)]
        [ValidValue(100f)]
        [ValidValue(222222f)]
        [ValidValue(float.MaxValue)]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0E-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float SlowdownWeight
        {
            get { return _slowdownWeight; }
            set
            {
                #region Contract

                // Same rule as SpeedupWeight: finite and not negative. The default is 1.0, half of
                // the default speed-up weight.
                if (float.IsInfinity(value) || !(value >= 0.0f))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _slowdownWeight)
                    return;
                _slowdownWeight = value;
                OnPropertyChanged("SlowdownWeight");
            }
        }

        #endregion

        #region "FastestAutomaticUpdateRate" property

        /// <summary>
        ///   Fastest automatic update rate. Number of milliseconds.
        /// </summary>
        [Description("Fastest automatic update rate. Number of milliseconds.")]
        [DefaultValue(DefaultFastestAutomaticUpdateRate)]
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        // End of Testing
        public int FastestAutomaticUpdateRate
        {
            get { return _fastestAutomaticUpdateRate; }
            set
            {
                #region Contract

                // The test attributes above expect -1 to be accepted and 0 and every other
                // negative value to be rejected. This setter does not compare against
                // SlowestAutomaticUpdateRate, so the fastest rate may be set above the slowest
                // one. The default is 50 ms.
                if (!TimeoutUtilities.IsNonzeroTimeout(value))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _fastestAutomaticUpdateRate)
                    return;
                _fastestAutomaticUpdateRate = value;
                OnPropertyChanged("FastestAutomaticUpdateRate");
            }
        }

        #endregion

        #region "SlowestAutomaticUpdateRate" property

        /// <summary>
        ///   Slowest automatic update rate. Number of milliseconds.
        /// </summary>
        [Description("Slowest automatic update rate. Number of milliseconds.")]
        [DefaultValue(DefaultSlowestAutomaticUpdateRate)]
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        // End of Testing
        public int SlowestAutomaticUpdateRate
        {
            get { return _slowestAutomaticUpdateRate; }
            set
            {
                #region Contract

                // Same timeout rule as FastestAutomaticUpdateRate, and again no check against the
                // other bound. The default is 1800000 ms, that is 30 minutes.
                if (!TimeoutUtilities.IsNonzeroTimeout(value))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _slowestAutomaticUpdateRate)
                    return;
                _slowestAutomaticUpdateRate = value;
                OnPropertyChanged("SlowestAutomaticUpdateRate");
            }
        }

        #endregion

        #region "FastestManualUpdateRate" property

        /// <summary>
        ///   Fastest manual update rate. Number of milliseconds.
        /// </summary>
        [Description("Fastest manual update rate. Number of milliseconds.")]
        [DefaultValue(DefaultFastestManualUpdateRate)]
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        // End of Testing
        public int FastestManualUpdateRate
        {
            get { return _fastestManualUpdateRate; }
            set
            {
                #region Contract

                // Same timeout rule, checked on its own without SlowestManualUpdateRate. The
                // default is 20 ms, below the 50 ms automatic default.
                if (!TimeoutUtilities.IsNonzeroTimeout(value))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _fastestManualUpdateRate) 
                    return;
                _fastestManualUpdateRate = value;
                OnPropertyChanged("FastestManualUpdateRate");
            }
        }

        #endregion

        #region "SlowestManualUpdateRate" property

        /// <summary>
        ///   Slowest manual update rate. Number of milliseconds.
        /// </summary>
        [Description("Slowest manual update rate. Number of milliseconds.")]
        [DefaultValue(DefaultSlowestManualUpdateRate)]
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        // Testing
        [PropertyBehavior(true)]
        [InvalidValue(-4444, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        // End of Testing
        public int SlowestManualUpdateRate
        {
            get { return _slowestManualUpdateRate; }
            set
            {
                #region Contract

                // Same timeout rule. The default is 86400000 ms, that is 24 hours, which fits well
                // within Int32.MaxValue.
                if (!TimeoutUtilities.IsNonzeroTimeout(value))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _slowestManualUpdateRate)
                    return;
                _slowestManualUpdateRate = value;
                OnPropertyChanged("SlowestManualUpdateRate");
            }
        }

        #endregion

        #region "LowestManualPercentDeadband" property

        /// <summary>
        ///   If your application specifies a percent deadband that is lower than the value of this property, the value
        ///   of this property will be used instead.
        /// </summary>
        [Description("If your application specifies a percent deadband that is lower than the value of this property, the value of this property will be used instead.")]
        [DefaultValue(DefaultLowestManualPercentDeadband)]
        // Testing
        [PropertyBehavior(true)]
        [ValidValue(0.0f)]
        [ValidValue(0.001f)]
        [ValidValue(1.0e-045f)]
        [ValidValue(55.5555f)]
        [ValidValue(99.9999f)]
        [ValidValue(100.0f)]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0E-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(100.001f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(222222, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MaxValue, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float LowestManualPercentDeadband
        {
            get { return _lowestManualPercentDeadband; }
            set
            {
                #region Contract

                // Same 0.0 to 100.0 range as the other percent properties. The default 0.0 is
                // never assigned explicitly: the backing field keeps its zero initial value. This
                // setter is not checked against HighestManualPercentDeadband.
                if (!(0.0f <= value && value <= DefaultHighestManualPercentDeadband))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                if (value == _lowestManualPercentDeadband)
                    return;
                _lowestManualPercentDeadband = value;
                OnPropertyChanged("LowestManualPercentDeadband");
            }
        }

        #endregion

        #region "HighestManualPercentDeadband" property

        /// <summary>
        ///   If your application specifies a percent deadband that is higher than the value of this property,
        ///   the value of this property will be used instead.
        /// </summary>
        [Description("If your application specifies a percent deadband that is higher than the value of this property, the value of this property will be used instead.")]
        [DefaultValue(DefaultHighestManualPercentDeadband)]
        // Testing
        [PropertyBehavior(true)]
        [ValidValue(0.0f)]
        [ValidValue(0.001f)]
        [ValidValue(1.0e-045f)]
        [ValidValue(55.5555f)]
        [ValidValue(99.9999f)]
        [ValidValue(100.0f)]
        [InvalidValue(float.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0E-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(100.001f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(222222, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MaxValue, typeof(ArgumentOutOfRangeException))]
        // End of Testing
        public float HighestManualPercentDeadband
        {
            // Accept values between 0.0f (no native deadband let through) and 100.0f (no manual deadband used)
            get {return _highestManualPercentDeadband;}
            set
            {
                #region Contract

                // This setter is not checked against LowestManualPercentDeadband, so a pair with
                // the lowest value above the highest one is accepted.
                if (!(0.0f <= value && value <= DefaultHighestManualPercentDeadband))
                    throw new ArgumentOutOfRangeException("value");

                #endregion

                // As with the other float properties, -0.0f equals a stored 0.0f, so no change
                // event is raised for it.
                if (value == _highestManualPercentDeadband) 
                    return;
                _highestManualPercentDeadband = value;
                OnPropertyChanged("HighestManualPercentDeadband");
            }
        }

        #endregion

        #region "ExactManualGroupMatch" property

        /// <summary>
        ///   When this setting is on, explicit item subscriptions honor the requested update rate
        ///   precisely (without attempting to merge the neighboring rates into "buckets").
        /// </summary>
        [Description("When this setting is on, explicit item subscriptions honor the requested update rate precisely (without attempting to merge the neighboring rates into \"buckets\").")]
        [DefaultValue(DefaultExactManualGroupMatch)]
        // Testing
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        // End of Testing
        public bool ExactManualGroupMatch
        {
            get { return _exactManualGroupMatch; }
            set
            {
                // A bool has no invalid values, so this setter has no contract section and only
                // skips writes that change nothing.
                if (value == _exactManualGroupMatch)
                    return;
                _exactManualGroupMatch = value;
                OnPropertyChanged("ExactManualGroupMatch");
            }
        }

        #endregion

        /// <summary>
        ///   Copies all property values from the current instance to a target instance.
        /// </summary>
        /// <param name="target"> Target instance. </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyDATopicParameters target)
        {
            #region Contract

            // The null check comes before any write, so a null target never leaves a partly copied
            // state behind.
            if (target == null)
                throw new ArgumentNullException("target");

            #endregion

            // Each assignment goes through the target's setter, so values are validated again and
            // the target raises one PropertyChanged per property that actually changes. No setter
            // checks another property, so the order of these lines cannot make a copy fail.
            // Listeners on the target can see a partly copied state between events. When the
            // target is this instance, every setter returns early.
            target.AbandonIntervalMinimum = AbandonIntervalMinimum;
            target.AbandonRateMultiplier = AbandonRateMultiplier;
            target.ExactManualGroupMatch = ExactManualGroupMatch;
            target.FastestAutomaticUpdateRate = FastestAutomaticUpdateRate;
            target.FastestManualUpdateRate = FastestManualUpdateRate;
            target.HighestManualPercentDeadband = HighestManualPercentDeadband;
            target.LowestManualPercentDeadband = LowestManualPercentDeadband;
            target.SlowdownWeight = SlowdownWeight;
            target.SlowestAutomaticUpdateRate = SlowestAutomaticUpdateRate;
            target.SlowestManualUpdateRate = SlowestManualUpdateRate;
            target.SpeedupWeight = SpeedupWeight;
            target.TopicRetrialDelay = TopicRetrialDelay;
            target.UpdateRateNegativeHysteresis = UpdateRateNegativeHysteresis;
            target.UpdateRatePositiveHysteresis = UpdateRatePositiveHysteresis;
        }

        /// <summary>
        ///   Performs an equality test between the current instance, and an instance
        ///   supplied as a parameter.
        /// </summary>
        /// <param name="obj">
        ///   Instance to compare the current instance against.
        /// </param>
        /// <returns>
        ///   If the two instances compared are considered "equivalent", returns
        ///   <c>true</c>; otherwise returns <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // The exact runtime type test means a derived instance never equals a base instance,
            // even with identical values, and this keeps Equals symmetric. A null argument gives
            // false.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;
            // Safe because of the exact type test
            var beAnother = (EasyDATopicParameters) obj;

            // Quite explicit because of the different types
            // that can be involved.
            return
                (beAnother.AbandonIntervalMinimum == AbandonIntervalMinimum) &&
                (beAnother.AbandonRateMultiplier == AbandonRateMultiplier) &&
                (beAnother.ExactManualGroupMatch == ExactManualGroupMatch) &&
                (beAnother.FastestAutomaticUpdateRate == FastestAutomaticUpdateRate) &&
                (beAnother.FastestManualUpdateRate == FastestManualUpdateRate) &&
                (beAnother.HighestManualPercentDeadband == HighestManualPercentDeadband) &&
                (beAnother.LowestManualPercentDeadband == LowestManualPercentDeadband) &&
                (beAnother.SlowdownWeight == SlowdownWeight) &&
                (beAnother.SlowestAutomaticUpdateRate == SlowestAutomaticUpdateRate) &&
                (beAnother.SlowestManualUpdateRate == SlowestManualUpdateRate) &&
                (beAnother.SpeedupWeight == SpeedupWeight) &&
                (beAnother.TopicRetrialDelay == TopicRetrialDelay) &&
                (beAnother.UpdateRateNegativeHysteresis == UpdateRateNegativeHysteresis) &&
                (beAnother.UpdateRatePositiveHysteresis == UpdateRatePositiveHysteresis);
        }

        /// <summary>
        ///   Returns a value that is suitable for using in the implementation specific code for fast
        ///   determining a hash code value in the hash table.
        /// </summary>
        /// <returns>
        ///   The hash code for the current instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Each int hash is the value itself, and the bool hash is 1 or 0.
            // LowestManualPercentDeadband is left out, which still keeps hashes consistent,
            // because instances that are Equal agree on every field used here. Every property can
            // be changed, so changing an instance alters its hash. An instance used as a hash key
            // must not be modified while it is stored.
            return AbandonIntervalMinimum.GetHashCode() ^
                AbandonRateMultiplier.GetHashCode() ^
                ExactManualGroupMatch.GetHashCode() ^
                FastestAutomaticUpdateRate.GetHashCode() ^
                FastestManualUpdateRate.GetHashCode() ^
                HighestManualPercentDeadband.GetHashCode() ^
                SlowdownWeight.GetHashCode() ^
                SlowestAutomaticUpdateRate.GetHashCode() ^
                SlowestManualUpdateRate.GetHashCode() ^
                SpeedupWeight.GetHashCode() ^
                TopicRetrialDelay.GetHashCode() ^
                UpdateRateNegativeHysteresis.GetHashCode() ^
                UpdateRatePositiveHysteresis.GetHashCode();
        }

        /// <summary>
        ///   Compare <paramref name="topicParameters1"/> with <paramref name="topicParameters2"/>.
        /// </summary>
        /// <param name="topicParameters1">
        ///   The first <see cref="EasyDATopicParameters"/> object to compare.
        /// </param>
        /// <param name="topicParameters2">
        ///   The second object to compare.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if references are equal, or <c>Equals(<paramref name="topicParameters1"/>, <paramref name="topicParameters2"/>)</c>.
        /// </returns>
        public static bool operator ==([CanBeNull] EasyDATopicParameters topicParameters1, [CanBeNull] EasyDATopicParameters topicParameters2)
        {
            // ReferenceEquals is used instead of == so this operator does not call itself. This
            // line returns true both for the same instance and when both sides are null.
            if (ReferenceEquals(topicParameters1, topicParameters2))
                return true;
            // Exactly one side is null at this point, because both being null was handled above.
            if (ReferenceEquals(topicParameters1, null))
                return false;
            if (ReferenceEquals(topicParameters2, null))
                return false;
            // Equals is virtual, so the runtime type of the left operand decides the comparison.
            // Together with the exact type test in Equals, mixed runtime types give false.
            return topicParameters1.Equals(topicParameters2);
        }

        /// <summary>
        ///   Compare <paramref name="topicParameters1"/> with <paramref name="topicParameters2"/>.
        /// </summary>
        /// <param name="topicParameters1">
        ///   The first <see cref="EasyDATopicParameters"/> object to compare.
        /// </param>
        /// <param name="topicParameters2">
        ///   The second object to compare.
        /// </param>
        /// <returns>
        /// <see langword="false"/> if references are equal, or <c>Equals(<paramref name="topicParameters1"/>, <paramref name="topicParameters2"/>)</c>.
        /// </returns>
        public static bool operator !=([CanBeNull] EasyDATopicParameters topicParameters1, [CanBeNull] EasyDATopicParameters topicParameters2)
        {
            // Defined as the negation of ==, so the two operators can never disagree, including
            // for null operands.
            return !(topicParameters1 == topicParameters2);
        }

        ///////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        ///   Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        [Description("Occurs when a property value changes.")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        string _EasyDATopicParameters.DisplayString
        {
            // Delegates to ToString, so the string shown through the COM interface follows
            // whatever ToString produces for the runtime type.
            get { return ToString(); }
        }

        string _EasyDATopicParameters.StandardName
        {
            // The cast to _Parameters sends the call to the base class implementation of that
            // interface. Casting to _EasyDATopicParameters instead would call this same member
            // again.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        Type _EasyDATopicParameters.GetType()
        {
            // Inside the class, an unqualified GetType() resolves to Object.GetType and not to
            // this explicit member, so there is no recursion. It returns the runtime type, which
            // may be a derived class.
            return GetType();
        }

        /// <summary>
        ///   A protected virtual method that raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CallerMemberName] [CanBeNull] string propertyName = null)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null test and the call cannot leave a null to invoke. Handlers are not
            // serialized, because of the NonSerialized field attribute, so a deserialized instance
            // starts with no listeners.
            var events = PropertyChanged;
            if (events != null)
                events(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
