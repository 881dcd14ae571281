using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Bindings;
using BriviNex.EasyOpc.UA.Bindings;
using BriviNex.EasyOpc.UA.Integration;
using BriviNex.EasyOpc.UA.Integration.MarkupExtensions.Internal;
using BriviNex.EasyOpc.UA.Specification;


namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// %UA read parameters describing a particular kind of read point
    /// that determines the value attribute of the node designated by a %UA expanded node ID.
    /// </summary>
    [TypeConverter(typeof(UAAttributePointReadParametersTypeConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Serializable]
    public class UAAttributePointReadParameters : UAReadParameters, ICloneable
    {
        #region AsString Serialized Representation

        /// <summary>
        /// String representation of the <see cref="Default">Default</see> state.
        /// </summary>
        public const string DefaultAsString = "";

        #endregion


        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _valueOnly;

        #endregion

        #region Constructors

        /// <summary>
        /// A constructor that sets all the parameters to their default values.
        /// </summary>
        public UAAttributePointReadParameters()
        {
        }

        /// <summary>
        /// A constructor that copies parameter values from another instance (otherwise using default values).
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributePointReadParameters([NotNull] UAAttributePointReadParameters parameters)
            : this(parameters, parameters.ValueOnly)
        {
            ContractUtils.RequiresNotNull(parameters, "parameters");
        }

        /// <summary>
        /// A constructor that copies parameters from <see cref="UAReadParameters"/>, rest to default parameters.
        /// </summary>
        public UAAttributePointReadParameters([NotNull] UAReadParameters readParameters)
            : this(readParameters, false)
        {
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
        }

        /// <summary>
        /// A constructor that copies parameters from <see cref="UAReadParameters"/> and sets the selected properties.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributePointReadParameters([NotNull] UAReadParameters readParameters, bool valueOnly)
            : base(readParameters)
        {
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            _valueOnly = valueOnly;
        }

        #endregion


        #region Class methods

        /// <summary>
        /// The default <see cref="UAAttributePointReadParameters"/> instance.
        /// </summary>
        [NotNull]
        public static UAAttributePointReadParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointReadParameters>();
                return new UAAttributePointReadParameters();
            }
        }

        /// <summary>
        /// A <see cref="UAAttributePointReadParameters">UAAttributePointReadParameters</see> instance that indicates to read data from cache.
        /// </summary>
        [NotNull]
        public static UAAttributePointReadParameters FromCache
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointReadParameters>();
                return new UAAttributePointReadParameters(UAReadParameters.FromCache, false);
            }
        }

        /// <summary>
        /// A <see cref="UAAttributePointReadParameters">UAAttributePointReadParameters</see> instance that indicates to read data from device.
        /// </summary>
        [NotNull]
        public static UAAttributePointReadParameters FromDevice
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointReadParameters>();
                return new UAAttributePointReadParameters(UAReadParameters.FromDevice, false);
            }
        }
        #endregion


        #region Operator Overloadings
        // The operator overloads below cannot be obtained by inheritance.

        /// <summary>
        /// Standard equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] UAAttributePointReadParameters left, [CanBeNull] UAAttributePointReadParameters right)
        {
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Standard inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] UAAttributePointReadParameters left, [CanBeNull] UAAttributePointReadParameters right)
        {
            return !(left == right);
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Determines whether only the value part will be read; error if the value is not available.
        /// </summary>
        [Description("Determines whether only the value part will be read; error if the value is not available.")]
        [DefaultValue(false)]
        [PropertyBehavior(true)]
        [ValidValue(true)]
        [ValidValue(false)]
        public bool ValueOnly
        {
            get { return _valueOnly; }
            set
            {
                var oldValue = _valueOnly;
                _valueOnly = value;
                if (ValueOnly != oldValue)
                    OnPropertyChanged();
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        [NotNull]
        public UAAttributePointReadParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<UAAttributePointReadParameters>();

            return (UAAttributePointReadParameters)ParametersUtilities.CreateClone(this);
        }
        #endregion


        #region Overrides (Equality and Hashing)

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UAAttributePointReadParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ ValueOnly.GetHashCode();
        }

        #endregion


        #region Overrides
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            string result = base.ToString();
            return ValueOnly ?  result + ", ValueOnly" : result;
        }

        #endregion


        #region ICloneable Members

        // Explicit interface member implementation makes the Clone() method typed, while fulfilling the ICloneable interface.
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Private Methods (Equality)

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// True if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
#if !HAVE_BRIVINEX_CODEANALYSIS_RULES
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
#endif
        protected bool Equals([NotNull] UAAttributePointReadParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return base.Equals(other) && ValueOnly == other.ValueOnly;
        }
        #endregion
    }
}
