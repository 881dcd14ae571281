using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Comvention;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using BriviNex.EasyOpc.UA.Attributes;
using BriviNex.EasyOpc.UA.Editors;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using BriviNex.EasyOpc.UA.Comvention;

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains parameters for OPC-UA read operations, such as the maximum age of the value.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(_UAReadParameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.Runtime.InteropServices.Guid("8E8DD329-8822-46E5-89D8-79DF3F3B8C3C")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAReadParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UAReadParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Contains parameters for OPC-UA read operations, such as the maximum age of the value.")]
    [BriviNex.BaseLib.Annotations.Designable]
    public class UAReadParameters : Parameters, _UAReadParameters, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Read value from cache.
        /// </summary>
        public const Double CacheMaximumAge = 0x7FFFFFFF;

        /// <summary>
        /// Default maximum age.
        /// </summary>
        public const Double DefaultMaximumAge = 0x7FFFFFFF;

        /// <summary>
        /// Read value from device.
        /// </summary>
        public const Double DeviceMaximumAge = 0;

        #endregion

        #region Construction

        /// <summary>
        /// Initialize the object.
        /// </summary>
        public UAReadParameters()
            : this(DefaultMaximumAge)
        {
        }

        /// <summary>
        /// Initialize the object as a copy of another.
        /// </summary>
        /// <param name="readParameters">An object to be copied.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAReadParameters([NotNull] UAReadParameters readParameters)
            : this(readParameters.MaximumAge)
        {
            // The chained constructor has already read readParameters.MaximumAge by the time this
            // runs, so a null argument fails there first; these checks serve as the stated
            // contract for callers and static analysis.
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            // The copied value must already lie in the valid maximum-age range, which the object
            // invariant relies on.
            Contract.Requires(UAUtilities.IsValidMaximumAge(readParameters.MaximumAge));
        }

        /// <summary>
        /// Initialize the object using explicit parameter values.
        /// </summary>
        /// <param name='maximumAge'>
        /// Maximum Age.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAReadParameters(Double maximumAge)
        {
            // Validation runs before the field is set, so a rejected value never reaches the
            // object. The attributes on MaximumAge show the range: 0 up to 2147483647 milliseconds
            // is accepted, while negatives, negative infinity and 2147483647.001 throw
            // ArgumentOutOfRangeException.
            UAUtilities.ValidateMaximumAge(maximumAge, nameof(maximumAge));
            _maximumAge = maximumAge;
        }

        #endregion

        #region Class-Level Default Parameters

        /// <summary>
        /// Default set of OPC-UA read operation parameters.
        /// </summary>
        [NotNull]
        public static UAReadParameters Default
        {
            // Each access builds a new instance, so callers may change the result without
            // affecting later callers.
            get
            {
                ContractUtils.EnsuresNotNullResult<UAReadParameters>();
                return new UAReadParameters(); }
        }

        /// <summary>
        /// Pre-defined parameters for reading value from cache.
        /// </summary>
        [NotNull]
        public static UAReadParameters FromCache
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAReadParameters>();
                // CacheMaximumAge and DefaultMaximumAge both equal 0x7FFFFFFF, which is 2147483647
                // ms, the largest accepted value. This means FromCache and Default compare equal.
                return new UAReadParameters(CacheMaximumAge);
            }
        }

        /// <summary>
        /// Pre-defined parameters for reading value from device.
        /// </summary>
        [NotNull]
        public static UAReadParameters FromDevice
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAReadParameters>();
                // A maximum age of 0 means no cached value is old enough to be accepted. This is
                // the "read from device" case.
                return new UAReadParameters(DeviceMaximumAge);
            }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Tests two parameter objects for equality.
        /// </summary>
        public static bool operator ==([CanBeNull] UAReadParameters left, [CanBeNull] UAReadParameters right)
        {
            // Identical references, including two nulls, are equal without calling Equals.
            if (ReferenceEquals(left, right))
                return true;
            // Exactly one side is null at this point, so calling Equals on left cannot throw.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Tests two parameter objects for non-equality.
        /// </summary>
        public static bool operator !=([CanBeNull] UAReadParameters left, [CanBeNull] UAReadParameters right)
        {
            // Defined through == so that the two operators always give opposite answers.
            return !(left == right);
        }

        /// <summary>
        /// Converts a maximum age to a read parameters object.
        /// </summary>
        [NotNull]
        public static implicit operator UAReadParameters(Double maximumAge)
        {
            // The constructor runs the same validation again. This early call puts the operator's
            // own parameter name in the exception.
            UAUtilities.ValidateMaximumAge(maximumAge, nameof(maximumAge));
            ContractUtils.EnsuresNotNullResult<UAReadParameters>();
            return new UAReadParameters(maximumAge);
        }

        #endregion

        #region Public Class Methods
        /// <summary>
        /// Converts a maximum age to a read parameters object.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAReadParameters FromDouble(double maximumAge)
        {
            // This does the same as the implicit conversion. It exists as a named static method
            // for callers that cannot use C# conversion operators.
            UAUtilities.ValidateMaximumAge(maximumAge, nameof(maximumAge));
            ContractUtils.EnsuresNotNullResult<UAReadParameters>();
            return new UAReadParameters(maximumAge);
        }
        #endregion

            #region Public Properties

            /// <summary>
            /// Maximum age of the value to be read (in milliseconds).
            /// </summary>
            [Description("Maximum age of the value to be read (in milliseconds).")]
        [DefaultValue(DefaultMaximumAge)]
        [Editor("BriviNex.EasyOpc.UA.Design.UAMillisecondsDoubleEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        [InvalidValue(-1.0, typeof(ArgumentOutOfRangeException))]             // Too small
        [InvalidValue(-5e-324, typeof(ArgumentOutOfRangeException))]        // Too small
        [InvalidValue(double.NegativeInfinity, typeof(ArgumentOutOfRangeException))]// Too small
        [InvalidValue(-2000.0, typeof(ArgumentOutOfRangeException))]        // Too small
        [InvalidValue(2147483647.001, typeof(ArgumentOutOfRangeException))] // Too large
        [ValidValue(0.0)]
        [ValidValue(1.0)]
        [ValidValue(5e-324)]
        [ValidValue(2000.0)]
        [ValidValue(2147483647.0)]
        public Double MaximumAge
        {
            get { return _maximumAge; }
            set
            {
                UAUtilities.ValidateMaximumAge(value, nameof(value));
                // The old value is captured before the write so the comparison below can decide
                // whether to raise PropertyChanged.
                Double oldValue = _maximumAge;
                _maximumAge = value;
                // PropertyChanged is raised only when the value actually changes. Assigning the
                // same number again stays silent. NaN is rejected by the validation above, so the
                // == comparison never sees it.
                if (MaximumAge != oldValue)
                    OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        [Description("Creates a new object that is a copy of the current instance.")]
        public UAReadParameters Clone()
        {
            // Goes through the copy constructor, so the clone gets its own validation and a fresh,
            // empty PropertyChanged list.
            return new UAReadParameters(this);
        }

        /// <summary>
        /// Copies members of this object to the target object.
        /// </summary>
        /// <param name='target'>
        /// Target object where to copy.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] UAReadParameters target)
        {
            // Writes the field directly, so the target does not raise PropertyChanged even if its
            // value changes.
            ContractUtils.RequiresNotNull(target, nameof(target));

            target._maximumAge = _maximumAge;
        }

        #endregion

        #region Equality

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // An exact type match is required, so an instance of a derived class never equals a
            // base instance even when MaximumAge matches. This keeps Equals symmetric.
            if (obj == null || GetType() != obj.GetType())
                return false;

            // Compares doubles exactly, so 1.0 and 1.0000001 ms count as different.
            UAReadParameters other = (UAReadParameters) obj;
            // ReSharper disable CompareOfFloatsByEqualityOperator
            return other.MaximumAge == MaximumAge;
            // ReSharper restore CompareOfFloatsByEqualityOperator
        }

        /// <summary>
        /// Serves as a hash function for a particular type, suitable
        /// for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        public override int GetHashCode()
        {
            // Equal MaximumAge values give equal hashes, matching Equals. Note that 0.0 and -0.0
            // compare equal under ==.
            return MaximumAge.GetHashCode();
        }

        #endregion

        #region Conversions

        #pragma warning disable 1591 // Missing XML comment for publicly visible type or member

        [NotNull]
        public override String ToString()
        {
            // A StandardName, when one is set, takes priority over the numeric form in displays.
            String result = StandardName;
            if (!result.IsEmpty())
                return result;

            // Uses the current culture, so the decimal separator depends on the user's locale. For
            // example, 1.5 shows as "1,5 ms" under a German culture.
            return String.Format(CultureInfo.CurrentCulture, "{0} ms", MaximumAge);
        }
        #pragma warning restore 1591 // Missing XML comment for publicly visible type or member

        #endregion

        #region Design-Time Support

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName][CanBeNull] String propertyName = null)
        {
            // PropertyChanged is not serialized, so after deserialization it is null until someone
            // subscribes. The null-conditional call covers that case.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region _UAReadParameters Members

        // Gives COM clients, which cannot call ToString, the same text shown to .NET callers.
        String _UAReadParameters.DisplayString => ToString();
        String _UAReadParameters.StandardName { get { ContractUtils.EnsuresNotNullResult<String>(); return StandardName; } set { StandardName = value; } }

        // Explicit implementation lets COM clients reach the runtime type through the default
        // interface.
        Type _UAReadParameters.GetType()
        {
            return GetType();
        }

        #endregion

        #region Specialized Members

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Every method and constructor is expected to leave _maximumAge inside the accepted
            // range. Note that the MaximumAge setter also calls the validator.
            Contract.Invariant(UAUtilities.IsValidMaximumAge(_maximumAge));
        }

        #endregion

        /// <summary>
        /// A data member.
        /// </summary>
        private Double _maximumAge;
    }
}
