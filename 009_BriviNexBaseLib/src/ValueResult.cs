using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Runtime.InteropServices.Utilities;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;
using BriviNex.BaseLib.Testing;
using Exception = System.Exception;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// A class to represent the result of an operation which can also return a Value.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [Instances("BriviNex.BaseLibFactory.ValueResultInstances, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ValueResult : OperationResult
    {
        #region Properties

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [CanBeNull]
        public object Value { get; set; }

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public ValueResult()
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">
        /// The arbitrary object associated with the operation.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueResult([CanBeNull] object state, [CanBeNull] object value)
            : base(state)
        {
            // The base constructor makes this a success with code 0; Value does not depend on
            // success.
            this.Value = value;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">
        /// The arbitrary object associated with the operation.
        /// </param>
        /// <param name="exception">
        /// Description why the operation has failed.
        /// </param>
        /// <param name="errorCode">
        /// A numerical error code; should be 0 or a negative number (e.g. an HRESULT value).
        /// Use 0 to indicate that the error code is not specified.
        /// </param>
        public ValueResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            // This constructor is for failures only. The exception is required, the code must be 0
            // or below, and Value stays null.
            Contract.Requires<ArgumentNullException>(exception != null, "exception");
            Contract.Requires<ArgumentException>(errorCode <= 0);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">
        /// The arbitrary object associated with the operation.
        /// </param>
        /// <param name="exception">
        /// Description why the operation has failed; null if there is no error.
        /// Use Equals(exception, null) to indicate that the exception is not specified.
        /// </param>
        /// <param name="errorCode">
        /// A numerical error code; should be 0, or positive, if there is no exception;
        /// or should be 0 or a negative number if there is an exception (e.g. an HRESULT value).
        /// Use 0 to indicate that the error code is not specified.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] object value)
            : base(state, exception, errorCode)
        {
            // Same rule as the base constructor; Value may be set even on a failure.
            Contract.Requires<ArgumentException>((exception == null) || (errorCode <= 0));
            Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0));
            this.Value = value;
        }
        #endregion

        #region Class Methods

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ValueResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            // The base constructor has already restored and checked the base members. The key must
            // match GetObjectData.
            this.Value = info.GetObject("Value");
        }

        /// <summary>
        /// Determines whether the specified instance of <see cref="ValueResult"/> are equal.
        /// </summary>
        /// <param name="valueResult">First instance; can be null.</param>
        /// <param name="attributeData2">Second instance; can be null.</param>
        /// <returns><b>true</b> if exceptions are equal; <b>false</b> otherwise.</returns>
        public static bool operator ==([CanBeNull] ValueResult valueResult, [CanBeNull] ValueResult attributeData2)
        {
            // Chosen only when both operands are statically ValueResult; otherwise the base
            // operator applies, which reaches the same virtual Equals.
            if (ReferenceEquals(valueResult, attributeData2))
            {
                return true;
            }

            if (ReferenceEquals(valueResult, null) || ReferenceEquals(attributeData2, null))
            {
                return false;
            }

            return (valueResult.Equals(attributeData2));
        }


        /// <summary>
        /// Determines whether the specified instance of <see cref="ValueResult"/> are not equal.
        /// </summary>
        /// <param name="valueResult">First instance; can be null.</param>
        /// <param name="attributeData2">Second instance; can be null.</param>
        /// <returns><b>true</b> if exceptions are not equal; <b>false</b> otherwise.</returns>
        public static bool operator !=([CanBeNull] ValueResult valueResult, [CanBeNull] ValueResult attributeData2)
        {
            return !(valueResult == attributeData2);
        }


        /// <summary>
        /// Creates a new instance of this class with given parameters.
        /// </summary>
        /// <param name="state">
        /// The arbitrary object associated with the call.
        /// </param>
        /// <param name="nativeVariant">
        /// The native variant object.
        /// </param>
        /// <returns>
        /// The new instance of the requested object.
        /// </returns>
        [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
        [NotNull]
        public static ValueResult FromNativeVariant([CanBeNull] object state, IntPtr nativeVariant)
        {
            object value;
            Exception exception;
            MarshalUtilities.NativeVariantToValueOrException(
                nativeVariant,
                out value,
                out exception);

            // With no exception the code stays 0. Otherwise the exception's HRESULT is used, and
            // the four-argument constructor requires it to be 0 or below.
            int errorCode = 0;
            if (exception != null)
            {
                errorCode = Marshal.GetHRForException(exception);
            }

            return new ValueResult(state, exception, errorCode, value);
        }

        #endregion


        #region ISerializable Members

        /// <summary>
        /// The GetObjectData method is called during serialization to
        /// populate the SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");

            // Base members are written first under their own keys, so the Value key must not clash
            // with them.
            base.GetObjectData(info, context);

            info.AddValue("Value", Value);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether two objects are equal.
        /// </summary>
        /// <param name="obj">The second object.</param>
        /// <returns>True if they are equal; otherwise, false.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Exact type match, as in the base class.
            if ((obj == null) ||
                (this.GetType() != obj.GetType()))
            {
                return false;
            }
            // The cast selects the ValueResult overload of MembersEqual, which adds Value; a cast
            // to OperationResult would skip Value.
            return this.MembersEqual((ValueResult)obj);
        }


        /// <summary>
        /// Gets hash code of this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Adds Value to the base hash, matching MembersEqual.
            return
                base.GetHashCode() ^
                ObjectUtilities.GetHashCode(Value);
        }


        /// <summary>
        /// The string representation of the object.
        /// </summary>
        /// <returns>The string representation.</returns>
        public override string ToString()
        {
            // Example: a success holding 42 prints "Success; 42", and a null value prints
            // "(null)".
            return
                base.ToString() + "; " +
                ((this.Value == null) ? "(null)" : this.Value.ToString());
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// Checks whether a value may be set. May throw an exception if not.
        /// </summary>
        /// <param name="value">
        /// A value.
        /// </param>
        protected virtual void CheckValue([CanBeNull] object value)
        {
        }


        /// <summary>
        /// Determines whether the specified <see cref="ValueResult" /> is equal to this instance,
        /// not considering the runtime type.
        /// </summary>
        /// <param name="valueResult">The <see cref="ValueResult" /> to compare with this instance.</param>
        /// <returns><c>true</c> if the members are equal; otherwise, <c>false</c>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected bool MembersEqual([NotNull] ValueResult valueResult)
        {
            Contract.Requires<ArgumentNullException>(valueResult != null, "valueResult");
            // Base members are compared first, then Value. Diagnostics are not compared.
            return
                base.MembersEqual(valueResult) &&
                ObjectUtilities.ValueEquals(valueResult.Value, Value);
        }
        #endregion
    }
}
