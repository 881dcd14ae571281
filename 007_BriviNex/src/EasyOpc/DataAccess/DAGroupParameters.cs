namespace BriviNex.EasyOpc.DataAccess
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing.Design;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;

    #endregion


    /// <summary>
    ///   Contains subscription parameters, such as the requested update rate.
    /// </summary>
    [Serializable]
    [ComVisible(true), Guid("9404DAE4-BC34-452D-BE95-DEB4DBEDFFE1"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_DAGroupParameters))]
    [Description("Contains subscription parameters, such as the requested update rate.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Instances(typeof(DAGroupParameters))]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.DAGroupParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [CLSCompliant(true)]
    public partial class DAGroupParameters : Parameters, _DAGroupParameters, INotifyPropertyChanged
    {
        #region Public Constants

        /// <summary>
        ///   Default <c>Locale</c> property value.
        /// </summary>
        public const long DefaultLocale = 0;


        /// <summary>
        ///   Default <c>PercentDeadband</c> property value.
        /// </summary>
        public const float DefaultPercentDeadband = 0f;


        /// <summary>
        ///   Default <c>RequestedUpdateRate</c> property value.
        /// </summary>
        public const int DefaultRequestedUpdateRate = -1;

        #endregion


        #region Construction

        /// <summary>
        ///   Default constructor.
        /// </summary>
        public DAGroupParameters()
            : this(DefaultRequestedUpdateRate, DefaultPercentDeadband, DefaultLocale)
        {
        }


        /// <summary>
        ///   Constructs the object using initializing values.
        /// </summary>
        /// <param name="requestedUpdateRate">
        ///   Requested update rate.
        /// </param>
        /// <param name="percentDeadband">
        ///   The percent deadband value.
        /// </param>
        /// <param name="locale">
        ///   The locale to be used.
        /// </param>
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAGroupParameters(int requestedUpdateRate, float percentDeadband, long locale)
        {
            // Arguments are checked before any property is set, so an exception names the
            // constructor parameter rather than the setter's "value".
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(percentDeadband), "percentDeadband");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidLocale(locale), "locale");

            // Initialize properties
            RequestedUpdateRate = requestedUpdateRate;
            // Setters run here while no handler can be subscribed yet, so any change notification
            // they raise reaches nobody.
            PercentDeadband = percentDeadband;
            Locale = locale;
        }


        /// <summary>
        ///   Constructs the object using initializing values. <c>Locale</c> property will have the default value.
        /// </summary>
        /// <param name="requestedUpdateRate">
        ///   Requested update rate.
        /// </param>
        /// <param name="percentDeadband">
        ///   The percent deadband value.
        /// </param>
        public DAGroupParameters(int requestedUpdateRate, float percentDeadband)
            : this(requestedUpdateRate, percentDeadband, DefaultLocale)
        {
            // The chained constructor runs before this body, so an out-of-range argument is
            // rejected there first; this line states the same precondition for this overload.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(percentDeadband), "percentDeadband");
        }


        /// <summary>
        ///   Copy constructor.
        /// </summary>
        public DAGroupParameters([NotNull] DAGroupParameters groupParameters)
            : this(groupParameters.RequestedUpdateRate, groupParameters.PercentDeadband, groupParameters.Locale)
        {
        }


        /// <summary>
        ///   Constructs the object using only <c>requestedUpdateRate</c> value.
        /// </summary>
        /// <param name="requestedUpdateRate">
        ///   Requested update rate.
        /// </param>
        public DAGroupParameters(int requestedUpdateRate)
            : this(requestedUpdateRate, DefaultPercentDeadband, DefaultLocale)
        {
            // The chained constructor runs first and rejects an invalid rate before this line is
            // reached.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
        }

        #endregion


        #region Default Instance

        /// <summary>
        ///   Returns the default value (a new instance created using the default constructor).
        /// </summary>
        [NotNull]
        public static DAGroupParameters Default
        {
            // A new instance is built on every read, so changing one result never affects another.
            // Two reads compare equal with == but are different references.
            get { return new DAGroupParameters(); }
        }

        #endregion


        #region operator ==() and operator !=()

        /// <summary>
        ///   Determines whether the two specified instances of <see cref="DAGroupParameters"/> are equal.
        /// </summary>
        /// <param name="left">
        ///   The left argument.
        /// </param>
        /// <param name="right">
        ///   The right argument.
        /// </param>
        public static bool operator ==([CanBeNull] DAGroupParameters left, [CanBeNull] DAGroupParameters right)
        {
            // A usual, reflexive implementation of an equality operator

            // If both are null, or both are same instances, return true.
            if (ReferenceEquals(left, right))
                return true;

            // If one is null, but not both, return false.
            if ((ReferenceEquals(left, null)) || (ReferenceEquals(right, null)))
                return false;

            // Return true if the fields match:
            return left.Equals(right);
        }


        /// <summary>
        ///   Determines whether the two specified instances of <see cref="DAGroupParameters"/> are not equal.
        /// </summary>
        /// <param name="left">
        ///   The left argument.
        /// </param>
        /// <param name="right">
        ///   The right argument.
        /// </param>
        public static bool operator !=([CanBeNull] DAGroupParameters left, [CanBeNull] DAGroupParameters right)
        {
            // Defined through ==, so null handling is the same for both operators.
            return !(left == right);
        }

        #endregion


        #region Public Methods

        #region Impicit conversion operators

        /// <summary>
        ///   Specifies the implicit conversions from <see cref="System.Int32"/>.
        /// </summary>
        /// <param name="requestedUpdateRate">
        ///   The value to be converted to an instance of <see cref="DAGroupParameters"/>.
        /// </param>
        /// <returns>
        ///   The value converted to an instance of <see cref="DAGroupParameters"/>.
        /// </returns>
        [NotNull]
        public static implicit operator DAGroupParameters(int requestedUpdateRate)
        {
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");

            // An implicit conversion from an int such as 1000 gives a 1000 ms rate, with deadband
            // and locale left at their defaults. An invalid rate throws during the conversion.
            return FromInt32(requestedUpdateRate);
        }

        #endregion


        /// <summary>
        ///   Converts the specified <see cref="Int32"/> value to an instance of <see cref="DAGroupParameters"/>.
        /// </summary>
        /// <param name="requestedUpdateRate">
        ///   Requested update rate.
        /// </param>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        public static DAGroupParameters FromInt32(int requestedUpdateRate)
        {
            // Only the rate is taken from the caller; deadband and locale keep their default
            // values.
            Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");

            // Create the instance
            DAGroupParameters parameters = new DAGroupParameters(requestedUpdateRate);

            // Done
            return parameters;
        }

        #endregion


        #region Properties

        /// <summary>
        ///   The requested update rate (how often should the updates be received). In milliseconds.
        /// </summary>
        [Description("The requested update rate (how often should the updates be received). In milliseconds.")]
        [DefaultValue(DefaultRequestedUpdateRate)]
        [RefreshProperties(RefreshProperties.All)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValue(-1)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-2, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public int RequestedUpdateRate
        {
            get
            {
                return _requestedUpdateRate;
            }
            set
            {
                // Validation runs before the field is touched, so a rejected value leaves the
                // previous one in place.
                Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(value), "value");

                // The old value is kept so the setter can tell whether the assignment changed
                // anything.
                int oldValue = _requestedUpdateRate;
                _requestedUpdateRate = value;
                // The event is raised only when the stored value actually differs, so assigning
                // the current value again is silent.
                if (_requestedUpdateRate != oldValue)
                    OnPropertyChanged();
            }
        }


        /// <summary>
        ///   The percent change in an item value that will cause an update.
        /// </summary>
        [Description("The percent change in an item value that will cause an update.")]
        [DefaultValue(DefaultPercentDeadband)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(0f)]
        [ValidValue(float.Epsilon)]
        [ValidValue(0.001f)]
        [ValidValue(55.5555f)]
        [ValidValue(99.9999f)]
        [ValidValue(100f)]
        [InvalidValue(222222, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1e-45f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-float.MaxValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(100.001f, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.MaxValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NaN, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(float.PositiveInfinity, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public float PercentDeadband
        {
            get
            {
                return _percentDeadband;
            }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidPercentDeadband(value), "value");

                float oldValue = _percentDeadband;
                _percentDeadband = value;
                // Float values are compared by value here, so only a real change in the deadband
                // raises PropertyChanged.
                if (_percentDeadband != oldValue)
                    OnPropertyChanged();
            }
        }


        /// <summary>
        ///   The language to be used by the server when returning values.
        /// </summary>
        [Description("The language to be used by the server when returning values.")]
        [DefaultValue(DefaultLocale)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(4294967294)]
        [ValidValue(uint.MaxValue)]
        [ValidValue(99999999L)]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(4294967296, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-9223372036854775808, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(long.MaxValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public long Locale
        {
            get
            {
                return _locale;
            }
            set
            {
                // The test values on this property accept 0 through 4294967295 and reject -1 and
                // 4294967296, which is the range of a 32-bit unsigned value.
                Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidLocale(value), "value");

                long oldValue = _locale;
                _locale = value;
                if (_locale != oldValue)
                    OnPropertyChanged();
            }
        }

        #endregion


        /// <summary>
        ///   Clones the structure.
        /// </summary>
        /// <returns>
        ///   A new copy of the structure.
        /// </returns>
        [NotNull]
        public DAGroupParameters Clone()
        {
#pragma warning disable PossiblyMistakenUseOfParamsMethod
            return new DAGroupParameters(this);
#pragma warning restore PossiblyMistakenUseOfParamsMethod
        }


        /// <summary>
        ///   Copies contents of this object to the target object.
        /// </summary>
        /// <param name="target">
        ///   Target object.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] DAGroupParameters target)
        {
            // Each value is copied through the target's setters, so the target raises
            // PropertyChanged once for each property that differs from this object.
            Requires.NotNull(target, "target");

            // The copied values already passed validation on this object, so none of these
            // assignments can be rejected.
            target.Locale = Locale;
            target.PercentDeadband = PercentDeadband;
            target.RequestedUpdateRate = RequestedUpdateRate;
        }


        #region Object Method Overrides

        /// <summary>
        ///   Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // XOR of the three field hashes. Equal objects always hash the same, but different
            // combinations of values can still collide.
            return Locale.GetHashCode()
                ^ RequestedUpdateRate.GetHashCode()
                ^ PercentDeadband.GetHashCode()
                ;
        }


        /// <summary>
        /// Checks for equality of the current object to another object.
        /// </summary>
        /// <param name="obj">
        /// The other object to compare with.
        /// </param>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // An exact type match is required, so a derived instance never equals a base one even
            // with the same fields, and equality stays symmetric.
            if (GetType() != obj.GetType())
                return false;

            DAGroupParameters other = (DAGroupParameters)obj;
            // These are the same three values that GetHashCode combines, so equal objects always
            // produce equal hash codes.
            bool areEqual =
                (other.Locale == Locale)
                && (other.RequestedUpdateRate == RequestedUpdateRate)
                && (other.PercentDeadband == PercentDeadband)
                ;
            return areEqual;
        }


        /// <summary>
        ///   Creates and returns a string representation of the current object.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // A rate of -1 is shown as "Infinite". For example, 1000 and 0.5 give "1000 ms, 0.5 %"
            // under a culture that uses a dot for decimals.
            string requestedUpdateRateString =
                    (RequestedUpdateRate != -1)
                    ? string.Format(CultureInfo.CurrentCulture, "{0} ms", RequestedUpdateRate)
                    : "Infinite";

            // G3 keeps three significant digits, so a deadband of 55.5555 appears as "55.6".
            // Locale is not part of this text.
            return string.Format(CultureInfo.CurrentCulture, "{0}, {1:G3} %", requestedUpdateRateString, PercentDeadband);
        }

        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        ///   Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region _DAGroupParameters Members

        // [ComVisible] overloads for Clone and CopyTo

        void _DAGroupParameters.CopyTo(object target)
        {
            Requires.NotNull(target, "target");

            // A target that is not a DAGroupParameters makes this cast throw InvalidCastException.
            this.CopyTo((DAGroupParameters)target);
        }


        /// <summary>
        /// COM clients get the same text as ToString.
        /// </summary>
        string _DAGroupParameters.DisplayString
        {
            get { return this.ToString(); }
        }


        /// <summary>
        /// COM clients see Locale as a 32-bit signed value. In an unchecked context the getter
        /// turns 4294967295 into -1, and the setter turns -1 back into 4294967295, so the whole
        /// unsigned range survives the round trip.
        /// </summary>
        int _DAGroupParameters.Locale
        {
            get { return (int)Locale; }
            set { Locale = (uint)value;}
        }

        string _DAGroupParameters.StandardName
        {
            get
            {
#pragma warning disable PossiblyMistakenUseOfParamsMethod
                // This forwards to the _Parameters member, so both COM interfaces read and write
                // the same StandardName.
                return ((_Parameters)this).StandardName;
#pragma warning restore PossiblyMistakenUseOfParamsMethod
            }
            set
            {
#pragma warning disable PossiblyMistakenUseOfParamsMethod
                ((_Parameters)this).StandardName = value;
#pragma warning restore PossiblyMistakenUseOfParamsMethod
            }
        }


        // Suppress the warning about defaults parameters, as they are needed here.
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected void OnPropertyChanged([CallerMemberName, CanBeNull] String propertyName = null)
        {
            // The delegate is copied first so a handler removed between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        Type _DAGroupParameters.GetType()
        {
            // base.GetType() reports the runtime type of the instance, not the base class.
            return base.GetType();
        }

        #endregion


        #region Private Fields

        /// <summary>
        /// Hidden in the debugger because the public properties show the same values. All fields
        /// start at zero, and the constructor then overwrites them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _locale;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float _percentDeadband;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _requestedUpdateRate;

        #endregion
    }
}
