using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Reflection;
using JetBrains.Annotations;

using BriviNex.EasyOpc;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// Parameters for the data element subscription related operations (except values/states iteration operations).
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [TypeConverter(typeof(DAItemPointSubscribeParametersTypeConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    public class DAItemPointSubscribeParameters : DAGroupParameters, ICloneable
    {
        #region Public Constants

        /// <summary>
        /// Default <see cref="string"/> representation.
        /// </summary>
        public const string DefaultAsString = "";

        #endregion

        #region Public Operators

        /// <summary>
        /// Implements the operator equality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Operator result.</returns>
        public static bool operator ==([CanBeNull] DAItemPointSubscribeParameters left, [CanBeNull] DAItemPointSubscribeParameters right)
        {
            // ReferenceEquals avoids calling this operator again. Two nulls compare equal, and a
            // single null compares unequal.
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            // Inside the class this binds to the protected typed Equals overload.
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator inequality.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>Operator result.</returns>
        public static bool operator !=([CanBeNull] DAItemPointSubscribeParameters left, [CanBeNull] DAItemPointSubscribeParameters right)
        {
            // This is defined through == so the two operators stay opposite.
            return !(left == right);
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPointSubscribeParameters"/> class.
        /// </summary>
        public DAItemPointSubscribeParameters()
        {
        }

        /// <summary>
        /// Copy constructor. Initializes a new instance of the <see cref="DAItemPointSubscribeParameters"/> class
        /// by copying existing instance.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <exception cref="System.ArgumentNullException">parameters</exception>
        public DAItemPointSubscribeParameters([NotNull] DAItemPointSubscribeParameters parameters)
            : base(parameters)
        {
            // The base copy constructor has already run when this check executes.
            ContractUtils.RequiresNotNull(parameters, "parameters");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAItemPointSubscribeParameters" /> class.
        /// </summary>
        /// <param name="groupParameters">The group parameters.</param>
        /// <exception cref="System.ArgumentNullException">parameters</exception>
        public DAItemPointSubscribeParameters([NotNull] DAGroupParameters groupParameters)
            : base(groupParameters)
        {
            // The base constructor receives groupParameters before this check runs.
            ContractUtils.RequiresNotNull(groupParameters, "groupParameters");
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets instance of <see cref="DAItemPointSubscribeParameters"/> with default settings.
        /// </summary>
        /// <value>
        /// Instance of <see cref="DAItemPointSubscribeParameters"/> with default settings.
        /// </value>
        [NotNull]
        public static DAItemPointSubscribeParameters Default
        {
            [DebuggerStepThrough]
            get
            {
                ContractUtils.EnsuresNotNullResult<DAItemPointSubscribeParameters>();

                return DAItemPointSubscribeParametersInstances.Default;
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
        public DAItemPointSubscribeParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<DAItemPointSubscribeParameters>();

            // The type declares no fields of its own, so the shallow MemberwiseClone copies only
            // the base state.
            return (DAItemPointSubscribeParameters) MemberwiseClone();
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
            // This is an exact type match, so a subclass instance never equals an instance of this
            // type.
            if (obj.GetType() != GetType()) return false;
            return Equals((DAItemPointSubscribeParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // With no fields of its own, the base hash agrees with Equals, which also compares
            // only the base state. A field added here needs adding in both places.
            return base.GetHashCode();
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            // This returns the typed Clone result through the interface.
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
        protected bool Equals([NotNull] DAItemPointSubscribeParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // Equality rests entirely on the base DAGroupParameters comparison.
            return base.Equals(other);
        }

        #endregion
    }
}
