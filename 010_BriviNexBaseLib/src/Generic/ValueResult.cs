using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.OperationModel;

namespace BriviNex.BaseLib.Generic
{
    /// <summary>
    /// Holds the result of a provider or client operation using generic <i>T</i> type value.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ValueResult<T> : ValueResult
    {
        /// <summary>
        /// A constructor that does not initialize any fields to a meaningful value.
        /// </summary>
        public ValueResult() { }

        /// <summary>
        /// A constructor that initializes a new <b>ValueResult</b> with the specified value and an optional state.
        /// </summary>
        /// <param name="state">The state to initialize the <b>State</b> property to.</param>
        /// <param name="value">The value to initialize the <b>Value</b> property to.</param>
        public ValueResult([CanBeNull] object state, [CanBeNull] T value)
            : base(state, value)
        {
        }

        /// <summary>
        /// A constructor that initializes a new <b>ValueResult</b> with the specified exception (or the specified error code)
        /// and an optional state.
        /// </summary>
        /// <param name="state">The state to initialize the <b>State</b> property to.</param>
        /// <param name="exception">The exception to initialize the <b>Exception</b> property to.</param>
        /// <param name="errorCode">The error code to initialize the <b>ErrorCode</b> property to.</param>
        /// <remarks>
        /// <note type="implementnotes">
        /// The separate parameters, <i>exception</i> and <i>errorCode</i>, are required to be able to pass
        /// the correct object to the <b>ErrorCode</b> property.</note>
        /// </remarks>
        public ValueResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            ContractUtils.RequiresNotNull(exception, "exception");
            // Stricter than the non-generic constructor: zero is rejected here, so the code must
            // be strictly negative.
            Contract.Requires<ArgumentException>(errorCode < 0);
        }

        /// <summary>
        /// A constructor that initializes a new <b>ValueResult</b> with the specified value, the specified exception (or the specified error code)
        /// and an optional state.
        /// </summary>
        /// <param name="state">The state to initialize the <b>State</b> property to.</param>
        /// <param name="exception">The exception to initialize the <b>Exception</b> property to.</param>
        /// <param name="errorCode">The error code to initialize the <b>ErrorCode</b> property to.</param>
        /// <param name="value">The value to initialize the <b>Value</b> property to.</param>
        /// <remarks>
        /// <note type="implementnotes">
        /// The separate parameters, <i>exception</i> and <i>errorCode</i>, are required to be able to pass
        /// the correct object to the <b>ErrorCode</b> property.</note>
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] object value)
            : base(state, exception, errorCode, value)
        {
            // With an exception the code must be strictly negative; the base accepts zero, so this
            // check is the tighter one.
            Contract.Requires<ArgumentException>((exception == null) || (errorCode < 0));
            // Without an exception the code must be zero or positive.
            Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0));
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">Passed verbatim from the constructor call.</param>
        /// <param name="context">Passed verbatim from the constructor call.</param>
        /// <remarks>
        /// <para>
        /// For information about serialization, see <a href="http://support.microsoft.com/kb/829740">Best Practices for Implementing the ISerializable Interface</a>.</para></remarks>
        protected ValueResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Value is restored by the base constructor under the key "Value"; nothing more is
            // stored for T.
            ContractUtils.RequiresNotNull(info, "info");
        }

        /// <summary>
        /// The value.
        /// </summary>
        [CanBeNull]
        public new T Value
        {
            get
            {
                // A null stored value gives default(T), so a value type reads as its zero value
                // instead of throwing on unboxing.
                if (base.Value == null)
                {
                    return default(T);
                }
                // Throws InvalidCastException when the stored object is not a T, for example one
                // assigned through the base Value property.
                return (T)base.Value;
            }
            set
            {
                // Stores the value through the untyped base property, so base and generic views
                // always share one value.
                base.Value = value;
            }
        }

        /// <summary>
        /// Implementation of the <b>ISerializable</b> interface.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Adds nothing; all state, including Value, is written by the base.
            base.GetObjectData(info, context);
        }

        protected override void CheckValue(object value)
        {
            base.CheckValue(value);

            // Null is always allowed; any other value must be assignable to T.
            if ((value != null) && !(value is T))
                throw new ArgumentException(Resource1.ValueResult_CheckValue_IncompatibleType, "value");
        }
    }
}
