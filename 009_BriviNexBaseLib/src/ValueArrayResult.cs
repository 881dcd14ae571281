namespace BriviNex.BaseLib
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Utilities;


    /// <summary>
    /// Operation result containing an array of general values.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class ValueArrayResult : OperationResult
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public ValueArrayResult()
        {
        }


        /// <summary>
        /// Creates an instance.
        /// </summary>
        public ValueArrayResult([CanBeNull] object state, [NotNull] object[] valueArray)
            : base(state)
        {
            // The success constructor requires an array. Null is allowed only through the
            // constructor that also takes an exception and code.
            Contract.Requires<ArgumentNullException>(valueArray != null, "valueArray");

            ValueArray = valueArray;
        }


        /// <summary>
        /// Creates an instance.
        /// </summary>
        public ValueArrayResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            // This is the failure form, so ValueArray stays null.
            Contract.Requires<ArgumentNullException>(exception != null, "exception");
            // A failing result may carry only a zero or negative code.
            Contract.Requires<ArgumentException>(errorCode <= 0, "errorCode <= 0");
        }


        /// <summary>
        /// Creates an instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ValueArrayResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] object[] valueArray)
            : base(state, exception, errorCode)
        {
            // These mirror the ErrorCode rules of OperationEventArgs. An exception with a positive
            // code, or a negative code without an exception, is rejected.
            Contract.Requires<ArgumentException>((exception == null) || !(errorCode > 0), "(exception == null) || (errorCode <= 0)");
            Contract.Requires<ArgumentException>((exception != null) || !(errorCode < 0), "(exception != null) || (errorCode >= 0)");
            // The caller's array reference is stored as is, so later changes to its elements show
            // through ValueArray.
            ValueArray = valueArray;
        }


        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] ValueArrayResult valueResult, [CanBeNull] ValueArrayResult attributeData2)
        {
            // Handle objects that are identical, including both null.
            if (ReferenceEquals(valueResult, attributeData2))
                return true;
            // Handle null's on either side.
            if (ReferenceEquals(valueResult, null) || ReferenceEquals(attributeData2, null))
                return false;
            // Call Equals() that we need to override
            return valueResult.Equals(attributeData2);
        }

        /// <summary>
        /// Defined through == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=([CanBeNull] ValueArrayResult valueResult, [CanBeNull] ValueArrayResult attributeData2)
        {
            return (!(valueResult == attributeData2));
        }


        /// <summary>
        /// The collection of general values.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public object[] ValueArray { get; private set; }


        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="Object"/> is equal to the current <see cref="Object"/>; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            // Exact type match, so a derived result never equals a ValueArrayResult with the same
            // members.
            if (GetType() != obj.GetType())
                return false;

            return MembersEqual((ValueArrayResult)obj);
        }


        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyFieldInGetHashCode
            // ReSharper disable MemberCanBePrivate.Global
            // ReSharper disable PossibleNullReferenceException
            int result = base.GetHashCode();
            // A null array contributes 0, so a null array and any array whose element hash is 0
            // share a base hash.
            result = result ^ (ValueArray == null ? 0 : ValueArray.HashCodeOfElements());
            return result;
            // ReSharper restore NonReadonlyFieldInGetHashCode
            // ReSharper restore MemberCanBePrivate.Global
            // ReSharper restore PossibleNullReferenceException
        }


        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> that represents the current <see cref="Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Only the length is shown, never the elements. For example, four values give "Array
            // (length = 4)".
            string valueArrayText = (ValueArray == null
                ? "(null)"
                : string.Format(CultureInfo.CurrentCulture, "Array (length = {0})", ValueArray.LongLength));

            return base.ToString()
                + "; "
                + valueArrayText;
        }


        /// <summary>
        /// Determines whether all members of the supplied object have the same value as this object.
        /// </summary>
        /// <param name="valueArrayResult">The object whose members are to be compared.</param>
        /// <returns>
        /// Value <c>true</c> if all members of the supplied object have the same value as this object; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] ValueArrayResult valueArrayResult)
        {
            Contract.Requires<ArgumentNullException>(valueArrayResult != null, "valueArrayResult");

            // The base members are compared first, and the arrays are compared only when those
            // match.
            return base.MembersEqual(valueArrayResult)
                && ObjectUtilities.ValueEquals(valueArrayResult.ValueArray, ValueArray);
        }
    }
}
