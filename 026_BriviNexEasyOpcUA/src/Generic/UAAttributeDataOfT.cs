/*
 * Wraps the untyped attribute data in a generic subclass so callers can read and write the value
 * as T instead of object. Each constructor forwards to the matching base constructor and then
 * states its preconditions. FromUAAttributeData turns untyped data into typed data through the
 * copying constructor. TypedValue reads and writes the same Value the base class stores, so the
 * typed and untyped views share one value. CheckValue narrows the base validation to values of
 * type T, and the Reset/ShouldSerialize pair lets designers and serializers treat default(T) as
 * the unset state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

using ComponentObjectModel = System.ComponentModel;

using Contracts = System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Generic
{
    #region Type conversion

    /// <summary>
    /// A typed alternative for the non-typed UAAttributeData.
    /// </summary>
    [SuppressMessage(
        "BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [ComponentObjectModel.TypeConverter(typeof(ComponentObjectModel.ExpandableObjectConverter))]
    [Serializable]
    [ComVisible(false)]
    public partial class UAAttributeData<T> : UAAttributeData
    {
        #region Construction

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData()
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] T value)
            : base(value)
        {
        }

        /// <summary>
        /// Copies untyped attribute data into the typed form; the source must be non-null and must
        /// carry a status code.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAAttributeData([NotNull] UAAttributeData attributeData)
            : base(attributeData)
        {
            Contracts.Contract.Requires<ArgumentNullException>(attributeData != null, "attributeData");
            Contracts.Contract.Requires<ArgumentException>(attributeData.StatusCode != null,
                "The StatusCode must be specified in the UAAttributeData<T>.");
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] T value, [NotNull] UAStatusCode statusCode)
            : base(value, statusCode)
        {
            // The status code is required here.
            Contracts.Contract.Requires<ArgumentNullException>(statusCode != null, "statusCode");
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] T value, [NotNull] UAStatusCode statusCode, DateTime sourceTimestamp)
            : base(value, statusCode, sourceTimestamp)
        {
            Contracts.Contract.Requires<ArgumentNullException>(statusCode != null, "statusCode");
            // Both the status code and a source timestamp accepted by UAUtilities.IsValidTime are
            // required.
            Contracts.Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(sourceTimestamp),
                "sourceTimestamp");
            Contracts.Contract.Requires(UAUtilities.IsValidTime(sourceTimestamp));
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] T value, [NotNull] UAStatusCode statusCode,
                DateTime sourceTimestamp, DateTime serverTimestamp)
            : base(value, statusCode, sourceTimestamp, serverTimestamp)
        {
            // As in the previous constructor, but the server timestamp must also pass
            // UAUtilities.IsValidTime.
            Contracts.Contract.Requires<ArgumentNullException>(statusCode != null, "statusCode");
            Contracts.Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(sourceTimestamp),
                "sourceTimestamp");
            Contracts.Contract.Requires(UAUtilities.IsValidTime(sourceTimestamp));
            Contracts.Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(serverTimestamp),
                "serverTimestamp");
            Contracts.Contract.Requires(UAUtilities.IsValidTime(serverTimestamp));
        }

        /// <summary>
        /// Serialization constructor; all state is restored by the base, and info must be non-null.
        /// </summary>
        protected UAAttributeData([NotNull] SerializationInfo info,
                                  StreamingContext context)
            : base(info, context)
        {
            Contracts.Contract.Requires<ArgumentNullException>(info != null, "info");
        }

        #endregion // Construction

        #region Conversion

        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        public static UAAttributeData<T> FromUAAttributeData([CanBeNull] UAAttributeData attributeData)
        {
            // A non-null source must hold either no value or a value of type T, otherwise reading
            // TypedValue on the result would fail its cast.
            Contracts.Contract.Requires((attributeData == null) || (attributeData.Value == null) || (attributeData.Value is T));

            // Null maps to null, so an absent AttributeData passes straight through; anything else
            // is copied into a new typed instance.
            if (attributeData != null)
                return new UAAttributeData<T>(attributeData);
            else
                return null;
        }

        #endregion // Conversion

        #region Properties

        [PropertyBehavior(true)]
        [ComponentObjectModel.Description("Gets or sets the data value.")]
        [CanBeNull, SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public T TypedValue
        {
            get
            {
                // A null Value yields default(T), for example 0 when T is int; a non-null Value
                // that is not a T makes the cast throw InvalidCastException.
                if (Value != null)
                    return (T) Value;
                else
                    return default(T);
            }
            set
            {
                // Writes through the base Value property, so the typed and untyped views always
                // refer to one stored value.
                Value = value;
            }
        }

        #endregion // Properties

        /// <summary>
        /// Runs the base checks first, then adds a type check that null always passes. Example:
        /// with T = int, a boxed long 5 fails because a boxed long is not an int, and an
        /// ArgumentException is raised.
        /// </summary>
        protected override void CheckValue(object value)
        {
            base.CheckValue(value);
            if (value != null)
            {
                if (!(value is T))
                    throw new ArgumentException(Resource1.UAAttributeData_CheckValue_IncompatibleType, "value");
            }
        }

        #region TypedValue serialization

        protected void ResetTypedValue()
        {
            // Storing default(T) makes ShouldSerializeTypedValue return false, so the value counts
            // as unset.
            TypedValue = default(T);
        }

        protected bool ShouldSerializeTypedValue()
        {
            // Uses object.Equals so it works for reference and value types alike; with T = double
            // and a value of 0.0 it returns false and nothing is serialized.
            return !Equals(TypedValue, default(T));
        }

        #endregion // TypedValue serialization
    }

    #endregion // Type conversion
}
