using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.BaseLib.VariantLib;

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Holds the result of a provider or client operation using <see cref="Object"/> value.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(@"BriviNex.BaseLibFactory.ValueResultInstances, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class ValueResult : OperationResult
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
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueResult([CanBeNull] object state, [CanBeNull] object value)
            : base(state)
        {
            // Value is a virtual property on the derived generic class, so this assignment runs
            // the derived setter before the derived constructor body; the analysis warning is
            // suppressed for that reason.
            Value = value;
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
            // An error result built this way always carries an exception; a null exception is
            // rejected here.
            ContractUtils.RequiresNotNull(exception, "exception");
            // The error code must be zero or negative; a positive code would mark a success
            // together with an exception.
            Contract.Requires<ArgumentException>(errorCode <= 0);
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
            : base(state, exception, errorCode)
        {
            // With an exception, the code must be zero or negative.
            Contract.Requires<ArgumentException>((exception == null) || (errorCode <= 0));
            // Without an exception, the code must be zero or positive; both checks together forbid
            // an exception with a positive code.
            Contract.Requires<ArgumentException>((exception != null) || (errorCode >= 0));
            Value = value;
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">Passed verbatim from the constructor call.</param>
        /// <param name="context">Passed verbatim from the constructor call.</param>
        /// <remarks>
        /// <para>
        /// For information about serialization, see <a href="http://support.microsoft.com/kb/829740">Best Practices for Implementing the ISerializable Interface</a>.</para></remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected ValueResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            ContractUtils.RequiresNotNull(info, "info");
            // The key "Value" must match the key written by GetObjectData, or deserialization
            // throws.
            Value = info.GetValue("Value", typeof(object));
        }

        public static bool operator ==([CanBeNull] ValueResult valueResult, [CanBeNull] ValueResult attributeData2)
        {
            // Two nulls or the same instance count as equal without calling Equals.
            if (ReferenceEquals(valueResult, attributeData2))
                return true;
            // Ensure no-one overrides the Equals operator internally and creates an infinite loop
            if (ReferenceEquals(valueResult, null) || ReferenceEquals(attributeData2, null))
                return false;
            // Not casting to (ValueResult valueResult) to save one comparison
            return valueResult.Equals(attributeData2);
        }

        public static bool operator !=([CanBeNull] ValueResult valueResult, [CanBeNull] ValueResult attributeData2)
        {
            // Defined through == so the two operators can never disagree.
            return !(valueResult == attributeData2);
        }

        [SecurityPermission(SecurityAction.LinkDemand,
            Flags = SecurityPermissionFlag.UnmanagedCode)]
        [NotNull]
        public static ValueResult FromNativeVariant([CanBeNull] object state, IntPtr nativeVariant)
        {
            // FromNativeVariant never returns null; the conversion is handed entirely to
            // Variant.GetVariantResult.
            ContractUtils.EnsuresNotNullResult<ValueResult>();
            return Variant.GetVariantResult(state, nativeVariant);
        }

        /// <summary>
        /// Implementation of the <b>ISerializable</b> interface.
        /// </summary>
        /// <remarks>
        /// <para>
        /// For information about serialization, see <a href="http://support.microsoft.com/kb/829740">Best Practices for Implementing the ISerializable Interface</a>.</para></remarks>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The base data is written first, and the serialization constructor reads it back in
            // the same base-then-derived order.
            info.AddValue("Value", Value);
        }

        /// <summary>
        /// The value.
        /// </summary>
        [CanBeNull]
        public object Value { get; set; }

        /// <summary>
        /// Returns the type of the Value, or null if there is no value.
        /// </summary>
        [CanBeNull]
        [Description("Returns the type of the Value, or null if there is no value.")]
        public Type ValueType
        {
            get { return (Value == null) ? null : Value.GetType(); }
        }

        /// <summary>Indicates whether this instance is equal to the specified object.</summary>
        /// <returns>
        /// true if this instance and <i>obj</i> are the same type and represent the same value; otherwise, false. If <i>obj</i> is <b>null</b>, the method returns <b>false</b>.
        /// </returns>
        /// <param name="obj">An object to compare to this instance, or <b>null</b>. </param>
        public override bool Equals([CanBeNull] object obj)
        {
            // Check for null
            if (ReferenceEquals(obj, null))
                return false;
            // Check for type match
            if (GetType() != obj.GetType())
                return false;
            // GetType has already matched, so this cast cannot fail, and a derived instance is
            // never equal to a base instance.
            return MembersEqual((ValueResult)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// The hash code.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // Combines the base hash with the value hash so that results equal under MembersEqual
            // produce the same hash.
            return base.GetHashCode() ^ ObjectUtilities.GetHashCode(Value);
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current object.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // A null value prints as "(null)", so ToString never throws on an empty result.
            return base.ToString() + "; " + ((Value == null) ? "(null)" : Value.ToString());
        }

        /// <summary>
        /// Hook for derived classes to reject a value; the base accepts any value, including null.
        /// </summary>
        protected virtual void CheckValue([CanBeNull] object value)
        {
        }

        /// <summary>
        /// Compares the equality of the members.
        /// </summary>
        /// <param name="valueResult">The object to compare with this instance.</param>
        /// <returns>
        /// <b>True</b> if all the members are equal.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] ValueResult valueResult)
        {
            // State, exception and error code are compared by the base; only Value is compared
            // here.
            ContractUtils.RequiresNotNull(valueResult, "valueResult");
            // State is checked in the base
            return base.MembersEqual(valueResult) && ObjectUtilities.ObjectsEqual(Value, valueResult.Value);
        }
    }
}
