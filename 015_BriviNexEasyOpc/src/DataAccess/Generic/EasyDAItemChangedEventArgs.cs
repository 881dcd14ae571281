using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;


namespace BriviNex.EasyOpc.DataAccess.Generic
{
    /// <summary>
    ///   Data provided to an event handler when an OPC item changes, with a typed VTQ (value, timestamp, quality).
    /// </summary>
    /// <typeparam name="T">
    ///   The Type of data value expected to be returned in the event.
    /// </typeparam>
    [Serializable]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [ComVisible(false)]
    public class EasyDAItemChangedEventArgs<T> : OperationModel.EasyDAItemChangedEventArgs
    {
        /// <summary>
        ///   Constructor.
        /// </summary>
        public EasyDAItemChangedEventArgs()
        {
        }

        /// <summary>
        ///   Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal EasyDAItemChangedEventArgs([NotNull] EasyDAItemChangedEventArgs eventArgs)
        {
            // Copies the fields one by one from the untyped event args. The same Arguments object
            // is shared, not copied.
            Exception = eventArgs.Exception;
            ErrorCode = eventArgs.ErrorCode;
            Arguments = eventArgs.Arguments;
            Handle = eventArgs.Handle;
            DAVtq vtq = eventArgs.Vtq;
            // A Vtq that is already a DAVtq<T> is reused as it is; any other is converted with
            // FromDAVtq. The result then goes through CheckVtq when it is assigned.
            TypedVtq = (vtq as DAVtq<T>) ?? DAVtq<T>.FromDAVtq(vtq);
        }

        /// <summary>
        ///   Cast operator to a data value and quality result (<see cref="DAVtqResult{T}" />).
        /// </summary>
        /// <remarks>
        ///   If this instance is null, a null object is returned.
        /// </remarks>
        /// <param name="eventArgs"></param>
        /// <returns>
        ///   A <see cref="DAVtqResult{T}" /> instance.
        /// </returns>
        [ContractAnnotation("null => null; notnull => notnull")]
        [CanBeNull]
        public static explicit operator DAVtqResult<T>([CanBeNull] EasyDAItemChangedEventArgs<T> eventArgs)
        {
            // Allows conversion only when there is no exception or ErrorCode is zero or less, so a
            // failure record carrying a positive error code is refused.
            Contract.Requires<ArgumentException>(
                (eventArgs == null) || (eventArgs.Exception == null) || (eventArgs.ErrorCode <= 0));

            return ToDAVtqResult(eventArgs);
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static DAVtqResult<T> ToDAVtqResult([CanBeNull] EasyDAItemChangedEventArgs<T> eventArgs)
        {
            Contract.Requires<ArgumentException>(
                (eventArgs == null) || (eventArgs.Exception == null) || (eventArgs.ErrorCode <= 0));

            // Null input gives null output, as the ContractAnnotation states.
            if (eventArgs == null)
                return null;

            // A failure result keeps the state, the exception and the error code, and carries no
            // Vtq.
            if (eventArgs.Exception != null)
                return new DAVtqResult<T>(eventArgs.Arguments.State, eventArgs.Exception, eventArgs.ErrorCode);

            // A success result pairs the caller's state object with the typed Vtq.
            return new DAVtqResult<T>(eventArgs.Arguments.State, eventArgs.TypedVtq);
        }

        /// <summary>
        ///   Gets the current (new) DAVtq{T} (a typed value, timestamp and quality) of the OPC item.
        ///   Null reference when Exception is not null.
        /// </summary>
        [Description(
            "Gets the current (new) DAVtq{T} (a typed value, timestamp and quality) of the OPC item. Null reference when Exception is not null.")]
        [DefaultValue(null)]
        [XmlIgnore]
        [PropertyBehavior(true)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
        [CanBeNull]
        public DAVtq<T> TypedVtq
        {
            // Can return null: the base Vtq is null when Exception is set, and the cast lets null
            // pass.
            get { return (DAVtq<T>) Vtq; }
            set { Vtq = value; }
        }

        protected override void CheckVtq(DAVtq vtq)
        {
            base.CheckVtq(vtq);
            // As in the arguments class, a null Vtq is allowed here; only a non-null Vtq of another
            // type throws.
            if ((vtq != null) && !(vtq is DAVtq<T>))
                throw new ArgumentException(Resource1.EasyDAItemChangedEventArgs_CheckVtq_IncompatibleType, nameof(vtq));
        }
    }
}
