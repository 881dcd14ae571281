using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;

using JetBrains.Annotations;

using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;


// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
    #region DAVtqResult class

    /// <summary>
    /// This class represents a VTQ (value, timestamp, quality) result of reading item value.
    /// </summary>
    /// <category>Data Access</category>
    /// <seealso cref="BriviNex.EasyOpc.DataAccess.DAClient"/>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DAVtqResult : BriviNex.BaseLib.OperationModel.OperationResult
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public DAVtqResult()
        {
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="state">
        /// User-defined state object.
        /// May be null.
        /// </param>
        /// <param name="vtq">
        /// New VTQ data of the item value.
        /// Must not be null.
        /// </param>
        /// <exception cref="System.Runtime.Serialization.SerializationException">
        /// An error occurred while serializing the object.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAVtqResult([CanBeNull] object state, [NotNull] DAVtq vtq)
            : base(state)
        {
            // The success form passes only the state to the base constructor. The VTQ is required
            // here because StatusInfo reads its quality whenever no exception is recorded.
            Contract.Requires<ArgumentNullException>(vtq != null, "vtq");
            // Assigning through the property runs CheckVtq, a virtual method, from inside this
            // constructor. A derived override therefore runs before the derived constructor body
            // has set any of its own fields. The CA2214 suppression covers this call.
            this.Vtq = vtq;
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="state">
        /// User-defined state object.
        /// May be null.
        /// </param>
        /// <param name="exception">
        /// Exception describing the error that occured while trying to get the item VTQ.
        /// May not be null if error code is zero or positive.
        /// May be null if error code is negative.
        /// </param>
        /// <param name="errorCode">
        /// Error code that summarizes what have gone wrong while trying to get the item VTQ.
        /// Must not be zero if exception is null.
        /// Must not be positive if exception is not null.
        /// </param>
        /// <exception cref="System.Runtime.Serialization.SerializationException">
        /// An error occurred while serializing the object.
        /// </exception>
        public DAVtqResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            // These two checks pair the exception with the sign of the error code. With an
            // exception, the code must be zero or negative. Without one, it must be zero or
            // positive. For example, (ex, -5) passes, (null, 0) passes, (ex, 3) fails and (null,
            // -1) fails.
            Contract.Requires((exception == null) || (errorCode <= 0));
            Contract.Requires((exception != null) || (errorCode >= 0));
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="state">
        /// User-defined state object.
        /// May be null.
        /// </param>
        /// <param name="exception">
        /// Exception describing the error that occured while trying to get the item VTQ.
        /// May not be null if error code is zero or positive.
        /// May be null if error code is negative.
        /// </param>
        /// <param name="errorCode">
        /// Error code that summarizes what have gone wrong while trying to get the item VTQ.
        /// Must not be zero if exception is null.
        /// Must not be positive if exception is not null.
        /// </param>
        /// <param name="vtq">
        /// New VTQ data of the item value.
        /// May be null if error code is zero or positive.
        /// </param>
        /// <exception cref="System.Runtime.Serialization.SerializationException">
        /// An error occurred while serializing the object.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DAVtqResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode, [CanBeNull] DAVtq vtq)
            : base(state, exception, errorCode)
        {
            // The same pairing rule applies as in the two-argument error form. A VTQ may accompany
            // the error here, and it goes through CheckVtq like any other assignment.
            Contract.Requires((exception == null) || (errorCode <= 0));
            Contract.Requires((exception != null) || (errorCode >= 0));
            this.Vtq = vtq;
        }

        #endregion

        #region Object Serialization

        /// <summary>
        /// Deserializes an instance of the class. Provided for serialization purposes.
        /// </summary>
        /// <param name="info">
        /// Serialization information.
        /// Must not be null.
        /// </param>
        /// <param name="context">
        /// Serialization context.
        /// </param>
        /// <exception cref="System.Runtime.Serialization.SerializationException">
        /// There is a problem with the serialization information.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// info is null.
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected DAVtqResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");
            // The key "Vtq" must match the one written in GetObjectData. Assigning through the
            // property means CheckVtq also runs on deserialized data.
            Vtq = info.GetObject<DAVtq>("Vtq");
        }

        /// <summary>
        /// Populates a <see cref="System.Runtime.Serialization.SerializationInfo"/>
        /// with the data needed to serialize this instance of the class.
        /// </summary>
        /// <param name="info">
        /// Serialization information.
        /// Must not be null.
        /// </param>
        /// <param name="context">
        /// Serialization context.
        /// </param>
        /// <exception cref="System.Security.SecurityException">
        /// The caller does not have the required permission.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// info is null.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires<ArgumentNullException>(info != null, "info");
            // The base data is written first, then this class's member. The deserialization
            // constructor reads them in the same layering: base(info, context) first, then "Vtq".
            base.GetObjectData(info, context);
            info.AddValue("Vtq", Vtq);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Determines whether the specified instances of the class are equal.
        /// </summary>
        /// <param name="vtqResult1">First DAVtqResult object, or null.</param>
        /// <param name="vtqResult2">Second DAVtqResult object, or null.</param>
        /// <returns>
        /// True if the specified objects are equal; otherwise, false.
        /// </returns>
        public static bool operator ==([CanBeNull] DAVtqResult vtqResult1, [CanBeNull] DAVtqResult vtqResult2)
        {
            // ReferenceEquals is used instead of == so these checks do not recurse into this
            // operator. Two nulls compare equal; exactly one null compares unequal.
            if (ReferenceEquals(vtqResult1, vtqResult2))
                return true;
            if ((ReferenceEquals(vtqResult1, null)) || (ReferenceEquals(vtqResult2, null)))
                return false;
            return vtqResult1.Equals(vtqResult2);
        }

        /// <summary>
        /// Determines whether the specified instances of the class are not equal.
        /// </summary>
        /// <param name="vtqResult1">First DAVtqResult object, or null.</param>
        /// <param name="vtqResult2">Second DAVtqResult object, or null.</param>
        /// <returns>
        /// True if the specified objects are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=([CanBeNull] DAVtqResult vtqResult1, [CanBeNull] DAVtqResult vtqResult2)
        {
            // Defining this as the negation of == keeps the two operators from ever disagreeing.
            return !(vtqResult1 == vtqResult2);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the status information of the result.
        /// </summary>
        /// <value>
        /// The status information. Bad if the operation encountered an error; otherwise, the
        /// status information of the VTQ quality.
        /// </value>
        /// <threadsafety static="true" instance="false"/>
        [System.Xml.Serialization.XmlIgnore]
        public StatusInfo StatusInfo
        {
            get
            {
                // A recorded exception takes precedence over any VTQ, even one passed together
                // with the error. Otherwise the quality comes from Vtq, so a result without an
                // exception needs a non-null Vtq at this point.
                if (this.Exception != null)
                    return StatusInfo.Error;
                return this.Vtq.Quality.StatusInfo;
            }
        }
        /// <summary>
        /// Gets or sets the VTQ data.
        /// </summary>
        /// <value>
        /// The VTQ data.
        /// May be null if the operation encountered an error.
        /// </value>
        /// <threadsafety static="true" instance="false"/>
        [CanBeNull]
        public DAVtq Vtq
        {
            [DebuggerStepThrough]
            get
            {
                return this._vtq;
            }

            [DebuggerStepThrough]
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            [SuppressMessage("BriviNex.Contracts", "CX2012:PostconditionExpressionNotSatisfied")]
            [SuppressMessage("BriviNex.Contracts", "CX20121:PostconditionExpressionNotSatisfied")]
            set
            {
                // The hook runs before the value is stored. An override that throws leaves the
                // previous VTQ in place.
                this.CheckVtq(value);

                this._vtq = value;

                // The setter changes only the VTQ, so the exception and error-code pairing
                // established by the constructor still holds afterwards.
                Contract.Ensures(this.Exception == null || this.ErrorCode <= 0);
                Contract.Ensures(this.Exception != null || this.ErrorCode >= 0);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">DAVtqResult object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // This is an exact runtime type comparison. A derived result never equals a base
            // result even when the members match, which keeps Equals symmetric.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;
            return this.MembersEqual((DAVtqResult)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash combines the same two parts that MembersEqual compares: the base members
            // and the VTQ. Equal results hash alike as long as the DAVtq hash agrees with DAVtq
            // equality.
            return base.GetHashCode()
                ^ ObjectUtilities.GetHashCode(this.Vtq);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks VTQ for derived classes.
        /// </summary>
        /// <param name="vtq">
        /// VTQ data.
        /// May be null.
        /// </param>
        protected virtual void CheckVtq([CanBeNull] DAVtq vtq)
        {
        }

        /// <summary>
        /// Checks whether members of two instances are equal.
        /// </summary>
        /// <param name="vtqResult">DAVtqResult object to compare with the current object.</param>
        /// <returns>
        /// True if the specified objects have equal members; otherwise, false.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] DAVtqResult vtqResult)
        {
            Contract.Requires<ArgumentNullException>(vtqResult != null, "vtqResult");
            // The == on Vtq uses the DAVtq equality operator if that type declares one; otherwise
            // it compares references. This method is protected and non-virtual so derived Equals
            // overrides can chain it and add their own members.
            return
                base.MembersEqual(vtqResult)
                    && vtqResult.Vtq == this.Vtq;
        }

        #endregion

        // Field storage
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DAVtq _vtq;
    }

    #endregion
}
