using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    // ReSharper disable PolymorphicFieldLikeEventInvocation
    /// <summary>
    /// Contains parameters for OPC-UA read operations, such as the maximum age of the value.
    /// </summary>
    [BriviNex.BaseLib.Annotations.Designable]
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [TypeConverter(typeof(ExpandableObjectConverter))]

    [ComDefaultInterface(typeof(_UAReadParameters))]
    [ComVisible(true)]
    [Description("Contains parameters for OPC-UA read operations, such as the maximum age of the value.")]
    [Guid("8E8DD329-8822-46E5-89D8-79DF3F3B8C3C")]

    [Instances(typeof(UAReadParameters))]
    [Instances(AssemblyName = "BriviNex.EasyOpcUAFactory", TypeName = "BriviNex.EasyOpcUAFactory.UAReadParametersInstances")]

    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [ClassInterface(ClassInterfaceType.None)]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
    public partial class UAReadParameters : Parameters, _UAReadParameters, INotifyPropertyChanged
    {
        #region Public Constants

        /// <summary>
        /// The maximum age of the value, in milliseconds, that indicates the cache, as opposed to a <see cref="DeviceMaximumAge"/>.
        /// </summary>
        public const double CacheMaximumAge = int.MaxValue;

        /// <summary>
        /// The maximum age of the value to be read, in milliseconds, that represents the default value, which is the same as <see cref="CacheMaximumAge"/>.
        /// </summary>
        public const double DefaultMaximumAge = int.MaxValue;

        /// <summary>
        /// The maximum age of the value, in milliseconds, that indicates that the value needs to be read from the device, as opposed to the cache.
        /// </summary>
        /// <remarks>
        /// This means that the call always tries to read the value from the device, even if the device cannot
        /// guarantee that it is "the latest value". There may also be no guarantee about the quality of the value.
        /// </remarks>
        public const double DeviceMaximumAge = 0;

        #endregion

        #region Construction

        /// <summary>
        /// Object constructor.
        /// </summary>
        public UAReadParameters()
            : this(DefaultMaximumAge)
        {
        }

        /// <summary>
        /// Object constructor.
        /// </summary>
        /// <param name="maximumAge">Maximum age of the value to be read.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        // Copy constructor (see Clone).
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAReadParameters([NotNull] UAReadParameters readParameters)
            : this(readParameters.MaximumAge)
        {
        }

        public UAReadParameters(double maximumAge)
        {
            // Every way of building an instance passes through this check, so an instance can
            // never hold a maximum age that UAUtilities.IsValidMaximumAge rejects. The attributes
            // on MaximumAge list negative values and 2147483647.001 as invalid, and double.Epsilon
            // through int.MaxValue as valid.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidMaximumAge(maximumAge));

            // The value goes through the property setter rather than straight into the field. The
            // setter checks it again and raises PropertyChanged, though no handler can be attached
            // yet at this point.
            this.MaximumAge = maximumAge;
        }

        #endregion

        #region Public Static Properties

        /// <summary>
        /// Gets a new instance of the class (default values applied).
        /// </summary>
        /// <returns>
        /// A new instance of the class.
        /// </returns>
        [NotNull]
        public static UAReadParameters Default
        {
            // Each call returns a fresh instance, so a caller that changes the result never
            // affects any other user of Default.
            get { return new UAReadParameters(); }
        }

        /// <summary>
        /// Gets a new instance of the class that makes sense for cached items.
        /// </summary>
        /// <returns>
        /// A new instance of the class that makes sense for cached items.
        /// </returns>
        [NotNull]
        public static UAReadParameters FromCache
        {
            // int.MaxValue milliseconds, about 24.8 days, is the value that stands for "use the
            // cache". It equals DefaultMaximumAge, so FromCache and Default compare equal.
            get { return new UAReadParameters(CacheMaximumAge); }
        }

        /// <summary>
        /// Gets a new instance of the class that makes sense for items read directly from a device.
        /// </summary>
        /// <returns>
        /// A new instance of the class that makes sense for items read directly from a device.
        /// </returns>
        [NotNull]
        public static UAReadParameters FromDevice
        {
            // A maximum age of 0 asks the server for a value read from the device rather than from
            // its cache.
            get { return new UAReadParameters(DeviceMaximumAge); }
        }

        #endregion

        #region Public Operators

        /// <summary>
        /// Determines whether the specified instances are considered equal.
        /// </summary>
        /// <param name="left">
        /// The left side operand.
        /// </param>
        /// <param name="right">
        /// The right side operand.
        /// </param>
        /// <returns>
        /// True if objects are considered equal, otherwise false.
        /// </returns>
        public static bool operator ==([CanBeNull] UAReadParameters left, [CanBeNull] UAReadParameters right)
        {
            // This also covers the case where both sides are null, so two nulls compare equal
            // without any member access.
            if (ReferenceEquals(left, right)) return true;
            // Once the reference check has failed, at most one side can be null, and that side
            // makes the pair unequal.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null)) return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified instances are considered different.
        /// </summary>
        /// <param name="left">
        /// The left side operand.
        /// </param>
        /// <param name="right">
        /// The right side operand.
        /// </param>
        /// <returns>
        /// True if objects are considered different, otherwise false.
        /// </returns>
        public static bool operator !=([CanBeNull] UAReadParameters left, [CanBeNull] UAReadParameters right)
        {
            // Defined through == so the two operators cannot disagree, including when null is
            // involved.
            return !(left == right);
        }

        /// <summary>
        /// Defines an implicit conversion operator to convert a maximum age to a class instance.
        /// </summary>
        /// <param name="maximumAge">The maximum age.</param>
        /// <returns>The return value.</returns>
        [NotNull]
        public static implicit operator UAReadParameters(double maximumAge)
        {
            // The same range check as the constructor, made here so that an invalid double is
            // rejected at the point of conversion.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidMaximumAge(maximumAge));

            // The conversion lets a plain number such as 2000.0 be passed wherever a
            // UAReadParameters is expected.
            return FromDouble(maximumAge);
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Returns a new instance of this class for given value.
        /// </summary>
        /// <returns>
        /// A new instance of this class.
        /// </returns>
        /// <param name="maximumAge">Maximum age of the value to be read.</param>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        public static UAReadParameters FromDouble(double maximumAge)
        {
            // This is a static factory, so COM clients that cannot use the implicit conversion
            // operator can still build an instance from a double.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidMaximumAge(maximumAge));

            return new UAReadParameters(maximumAge);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the maximum age of the value to be read, in milliseconds.
        /// </summary>
        /// <remarks>
        /// This corresponds to the OPC UA Attribute Service Call's <i>MaxAge</i> parameter.
        /// <para>
        /// The <see cref="CacheMaximumAge"/> and <see cref="DeviceMaximumAge"/> constants represent
        /// two interesting notable values. The default value is <see cref="CacheMaximumAge"/>.
        /// </para>
        /// </remarks>
        [Description("Maximum age of the value to be read (in milliseconds).")]
        [Editor("BriviNex.EasyOpc.UA.Design.UAMillisecondsDoubleEditor, BriviNex.EasyOpcUADesign", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]  // This property sets item state and the type converter displays its values/descriptions based on item state
        [DefaultValue(DefaultMaximumAge)]
        [ValidValue(double.Epsilon)]
        [ValidValue(DeviceMaximumAge)]
        [ValidValue(1.0)]
        [ValidValue(2000.0)]
        [ValidValue(CacheMaximumAge)]
        [InvalidValue(double.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000.0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-double.Epsilon, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1.0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(2147483647.001, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public double MaximumAge
        {
            get { return this._maximumAge; }
            set
            {
                // Negative values and values above int.MaxValue fail this check before the field
                // is changed, so a rejected value leaves the previous value in place.
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidMaximumAge(value));

                // The old value is kept so that PropertyChanged fires only on a real change.
                // Setting the same value twice raises no event.
                double oldValue = this._maximumAge;
                this._maximumAge = value;
                // Comparing with != on doubles means that assigning NaN, if IsValidMaximumAge
                // accepted it, would raise the event on every assignment, because NaN never equals
                // itself.
                if (MaximumAge != oldValue)
                    OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        [Description("Creates a new object that is a copy of the current instance.")]
        public UAReadParameters Clone()
        {
            // This relies on a copy constructor taking a UAReadParameters. That constructor is
            // expected to copy MaximumAge, as CopyTo does.
            return new UAReadParameters(this);
        }

        /// <summary>
        /// Copies content of this object to the target.
        /// </summary>
        /// <param name="target">
        /// The object to which to copy the settings of this object.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] UAReadParameters target)
        {
            Contract.Requires<ArgumentNullException>(target != null);

            // Assigning through the target's setter re-validates the value and raises the target's
            // PropertyChanged when the value differs.
            target.MaximumAge = this.MaximumAge;
        }

        /// <summary>
        /// Determines whether the specified object is equivalent to the current object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object.
        /// </param>
        /// <returns>
        /// True if the specified object is equivalent to the current object, otherwise false.
        /// </returns>
        // ReSharper disable BaseObjectEqualsIsObjectEquals
        public override bool Equals(object obj)
        // ReSharper restore BaseObjectEqualsIsObjectEquals
        {
            if (obj == null) return false;
            // An exact type match is required, so a derived instance never equals a base instance
            // even with the same MaximumAge. This keeps Equals symmetric.
            if (GetType() != obj.GetType()) return false;

            UAReadParameters other = (UAReadParameters)obj;

            // Only MaximumAge takes part in equality. StandardName is ignored, so two instances
            // with different names but the same age are equal.
            bool result =
                // Object members
                other.MaximumAge == MaximumAge;
            return result;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the same single member that Equals compares, so equal instances
            // always hash alike.
            return MaximumAge.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents this object.
        /// </summary>
        /// <returns>
        /// A string that represents this object.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // A non-empty StandardName takes priority over the numeric text, so named instances
            // display by their name.
            var result = StandardName;
            if (!string.IsNullOrEmpty(result))
                return result;

            // The number is formatted in the current culture, so the decimal separator can differ
            // between machines. For example, 2000 displays as "2000 ms".
            return string.Format(CultureInfo.CurrentCulture, "{0} ms", MaximumAge);
        }

        #endregion


        #region Private Event Querying and Raising

        /// <summary>
        /// Occurs (notifies) when a property has been changed.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        // ReSharper disable once MemberCanBeProtected.Global
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises (notifies) when a property has been changed.
        /// </summary>
        /// <param name="propertyName">Name of the property that has been changed.</param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected void OnPropertyChanged([CanBeNull][CallerMemberName] string propertyName = null)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Implementations of _UAReadParameters

        /// <summary>
        /// This gives COM clients, which cannot call an override of ToString directly, the same
        /// text that ToString returns.
        /// </summary>
        string _UAReadParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UAReadParameters.StandardName
        {
            get { return base.StandardName; }
            set { base.StandardName = value; }
        }

        /// <summary>
        /// Explicitly implemented so that COM clients can get the runtime type through the
        /// interface. It returns the actual derived type, not the interface type.
        /// </summary>
        Type _UAReadParameters.GetType()
        {
            return base.GetType();
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Marked [field: NonSerialized] is only the event, so this field is what binary
        /// serialization stores.
        /// </summary>
        private double _maximumAge;

        #endregion
    }
}
