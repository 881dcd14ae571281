using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

using BriviNex.EasyOpc;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Parameters for the data element read operations.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [TypeConverter(typeof(DAItemPointReadParametersTypeConverter))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    public class DAItemPointReadParameters : DAReadParameters, ICloneable
    {
        #region Public Constants

        /// <summary>
        /// Default <see cref="string"/> representation.
        /// </summary>
        public const string DefaultAsString = "";

        #endregion

        #region Private Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _valueOnly;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPointReadParameters" /> class.
        /// </summary>
        public DAItemPointReadParameters()
        {
        }

        /// <summary>
        /// Copy constructor. Initializes a new instance of the <see cref="DAItemPointReadParameters" /> class by copying existing instance.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <exception cref="System.ArgumentNullException">parameters</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAItemPointReadParameters([NotNull] DAItemPointReadParameters parameters)
            : this(parameters, parameters.ValueOnly)
        {
            // This runs only after the this(...) chain, and so after the base copy constructor has
            // already run.
            ContractUtils.RequiresNotNull(parameters, "parameters");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPointReadParameters" /> class.
        /// </summary>
        /// <param name="readParameters">The read parameters.</param>
        /// <exception cref="System.ArgumentNullException">parameters</exception>
        public DAItemPointReadParameters([NotNull] DAReadParameters readParameters)
            : this(readParameters, false)
        {
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPointReadParameters" /> class.
        /// </summary>
        /// <param name="readParameters">The read parameters.</param>
        /// <param name="valueOnly">if set to <see langword="true" />, read V only.</param>
        /// <exception cref="System.ArgumentNullException">parameters</exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAItemPointReadParameters([NotNull] DAReadParameters readParameters, bool valueOnly)
            : base(readParameters)
        {
            // The base(readParameters) call runs before this check.
            ContractUtils.RequiresNotNull(readParameters, "readParameters");

            // This goes through the setter. A true value raises PropertyChanged, because the field
            // starts as false.
            ValueOnly = valueOnly;
        }

        #endregion

        #region Public Operators

        /// <summary>
        /// Implements the operator equality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Operator result.</returns>
        public static bool operator ==([CanBeNull] DAItemPointReadParameters left, [CanBeNull] DAItemPointReadParameters right)
        {
            // ReferenceEquals avoids calling this operator again. Two nulls compare equal, and a
            // single null compares unequal.
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            // Inside the class this binds to the protected typed Equals overload, not
            // Equals(object).
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator inequality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Operator result.</returns>
        public static bool operator !=([CanBeNull] DAItemPointReadParameters left, [CanBeNull] DAItemPointReadParameters right)
        {
            // This is defined through == so the two operators always give opposite answers.
            return !(left == right);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the <see cref="DAItemPointReadParameters"/> that specify that the source of the information is the cache.
        /// </summary>
        /// <seealso cref="DAReadParameters.Source"/>
        [NotNull]
        public static DAItemPointReadParameters CacheSource
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointReadParameters>();

                return DAItemPointReadParametersInstances.Cache;
            }
        }

        /// <summary>
        /// Gets instance of <see cref="DAItemPointReadParameters" /> with default settings.
        /// </summary>
        /// <value>
        /// Instance of <see cref="DAItemPointReadParameters" /> with default settings.
        /// </value>
        [NotNull]
        public static DAItemPointReadParameters Default
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointReadParameters>();

                return DAItemPointReadParametersInstances.Default;
            }
        }

        /// <summary>
        /// Gets the <see cref="DAItemPointReadParameters"/> instance that specifies that the source of the information is the device.
        /// </summary>
        /// <seealso cref="DAReadParameters.Source"/>
        [NotNull]
        public static DAItemPointReadParameters DeviceSource
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointReadParameters>();

                return DAItemPointReadParametersInstances.Device;
            }
        }

        /// <summary>
        /// Determines whether only the value part will be read; error if the value is not available.
        /// </summary>
        [DefaultValue(false)]
        [PropertyBehavior(true)]
        [Description("Determines whether only the value part will be read; error if the value is not available.")]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool ValueOnly
        {
            [DebuggerStepThrough]
            get { return _valueOnly; }
            [DebuggerStepThrough]
            set
            {
                // The old value is saved so PropertyChanged fires only on a real change. Setting
                // the same value twice raises it once at most.
                bool oldValue = _valueOnly;
                _valueOnly = value;
                if (ValueOnly != oldValue)
                    OnPropertyChanged("ValueOnly");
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
        [NotNull]
        public DAItemPointReadParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<DAItemPointReadParameters>();

            // MemberwiseClone copies every field, base fields included, but only shallowly.
            // Reference-typed fields stay shared between the copy and the original.
            return (DAItemPointReadParameters) MemberwiseClone();
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="T:System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This is an exact type match, so a derived instance never equals a base one. That
            // keeps a.Equals(b) and b.Equals(a) in agreement.
            if (obj.GetType() != GetType()) return false;
            return Equals((DAItemPointReadParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // XOR with the bool hash, which is 1 for true and 0 for false. Objects that Equals
            // treats as equal share the base hash and ValueOnly, so their hashes match.
            return base.GetHashCode() ^ ValueOnly.GetHashCode();
        }

        /// <summary>
        /// Represents this object as a string.
        /// </summary>
        public override string ToString()
        {
            string baseString = base.ToString();
            // A false ValueOnly adds nothing to the text. For example, a base text of "S" gives
            // "S", or "S, ValueOnly" when ValueOnly is true.
            if (!ValueOnly)
                return baseString;
            return baseString + ", ValueOnly";
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            // The explicit interface member forwards to the typed Clone, so both return the same
            // kind of copy.
            return Clone();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Determines whether the specified selections is equal to this instance.
        /// </summary>
        /// <param name="other">The other parameters.</param>
        /// <returns>
        /// <c>true</c> if the specified parameters is equal; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DAItemPointReadParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // The base state and ValueOnly must both match. Any field added later must be added
            // here and in GetHashCode together.
            return base.Equals(other) && ValueOnly == other.ValueOnly;
        }

        #endregion
    }
}
