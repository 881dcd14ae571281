/*
 * Generic form of the attribute data result, which holds either a failure (exception and error
 * code) or typed attribute data, together with a caller-supplied state object. The constructors
 * pass everything to the base and state how the exception and error code must pair up. The
 * internal converting constructor turns an untyped result into a typed one through
 * UAAttributeData<T>.FromUAAttributeData. TypedAttributeData is a cast view over the base
 * AttributeData, and CheckAttributeData rejects attribute data of any other type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

using ComponentObjectModel = System.ComponentModel;

using Contracts = System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Generic
{
    #region Type conversion

    /// <summary>
    /// A typed alternative for the non-typed UAAttributeDataResult.
    /// </summary>
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [Serializable]
    public class UAAttributeDataResult<T> : UAAttributeDataResult
    {
        #region Construction

        /// <summary>
        /// Failure constructor: the exception must be non-null, and together with the second
        /// precondition this means errorCode must be zero or negative.
        /// </summary>
        public UAAttributeDataResult([CanBeNull] object state, [NotNull] Exception exception, int errorCode)
            : base(state, exception, errorCode)
        {
            Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");
            Contracts.Contract.Requires((exception == null) || (errorCode <= 0));
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeDataResult([CanBeNull] object state, [CanBeNull] Exception exception, int errorCode,
                [CanBeNull] UAAttributeData<T> attributeData)
            : base(state, exception, errorCode, attributeData)
        {
            // An exception requires a non-positive error code, and the absence of one requires a
            // non-negative code. For example, a null exception with errorCode -1 breaks the second
            // rule, while errorCode 0 fits either case.
            Contracts.Contract.Requires((exception == null) || (errorCode <= 0));
            Contracts.Contract.Requires((exception != null) || (errorCode >= 0));
        }

        /// <summary>
        /// Success constructor; the attribute data must be non-null.
        /// </summary>
        public UAAttributeDataResult([CanBeNull] object state, [NotNull] UAAttributeData<T> attributeData)
            : base(state, attributeData)
        {
            Contracts.Contract.Requires<ArgumentNullException>(attributeData != null, "attributeData");
        }

        /// <summary>
        /// Converts an untyped result by copying its state, exception and error code and wrapping
        /// its attribute data; a null AttributeData stays null. Static contract verification is
        /// turned off for this member.
        /// </summary>
        [Contracts.ContractVerification(false)]
        internal UAAttributeDataResult([NotNull] UAAttributeDataResult attributeDataResult)
            : this(attributeDataResult.State, attributeDataResult.Exception, attributeDataResult.ErrorCode,
                UAAttributeData<T>.FromUAAttributeData(attributeDataResult.AttributeData))
        {
        }

        protected UAAttributeDataResult([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info");
        }

        #endregion // Construction

        #region Properties

        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_UAAttributeData")]
        [PropertyBehavior(true)]
        [CanBeNull]
        [ComponentObjectModel.Description("Gets or sets a UAAttributeData{T} (value, timestamps and status code) that is a successful result of the operation.")]
        [ComponentObjectModel.DefaultValue(null)]
        public UAAttributeData<T> TypedAttributeData
        {
            // A null AttributeData gives null, while attribute data of another type would make the
            // cast throw InvalidCastException.
            get { return (UAAttributeData<T>) AttributeData; }
            set { AttributeData = value; }
        }

        #endregion // Properties

        #region Serialization

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Adds only the info precondition; every field is written by the base.
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info");

            base.GetObjectData(info, context);
        }

        #endregion // Serialization

        protected override void CheckAttributeData(UAAttributeData attributeData)
        {
            base.CheckAttributeData(attributeData);
            if (attributeData != null)
            {
                // Null passes, but non-null data must be a UAAttributeData<T> or a subclass of it.
                // An untyped UAAttributeData, or a UAAttributeData<int> given to a
                // UAAttributeDataResult<double>, raises ArgumentException.
                if (!(attributeData is UAAttributeData<T>))
                    throw new ArgumentException(Resource1.UAAttributeDataResult_CheckAttributeData_IncompatibleType,
                        "attributeData");
            }
        }
    }

    #endregion // Type conversion
}
