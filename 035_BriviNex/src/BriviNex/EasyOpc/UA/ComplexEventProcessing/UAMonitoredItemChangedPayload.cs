using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.UA.Generic;

namespace BriviNex.EasyOpc.UA.ComplexEventProcessing
{
    /// <summary>
    /// UAMonitoredItemChangedPayload class.
    /// </summary>
    /// <seealso cref="UAAttributeDataPayload{TValue}"/>
    public partial class UAMonitoredItemChangedPayload<TValue>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAMonitoredItemChangedPayload()
        {
            // These are assigned here so the object satisfies the non-null invariants right after
            // default construction.
            Endpoint = "";  // CA2214
            Attribute = "";  // CA2214
            // A fresh payload for each instance, so no two default-constructed objects share a
            // mutable AttributeDataPayload.
            AttributeDataPayload = new UAAttributeDataPayload<TValue>();  // CA2214
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="eventArgs">The <see cref="EasyUAMonitoredItemChangedEventArgs{TValue}"/> from which to take the values.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAMonitoredItemChangedPayload([NotNull] EasyUAMonitoredItemChangedEventArgs<TValue> eventArgs)
            : this(eventArgs, new UAAttributeDataPayload<TValue>())
        {
            // This check runs only after the chained constructor has already checked eventArgs, so
            // it repeats that precondition for this overload's own contract.
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="eventArgs">The <see cref="EasyUAMonitoredItemChangedEventArgs{TValue}"/> from which to take the values.</param>
        /// <param name="defaultAttributeDataPayload">The attribute data payload to use as a default.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAMonitoredItemChangedPayload(
            [NotNull] EasyUAMonitoredItemChangedEventArgs<TValue> eventArgs,
            [NotNull] UAAttributeDataPayload<TValue> defaultAttributeDataPayload)
        {
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
            // defaultAttributeDataPayload must be non-null, because it stands in for
            // AttributeDataPayload, which the invariant requires to be non-null.
            ContractUtils.RequiresNotNull(defaultAttributeDataPayload, "defaultAttributeDataPayload");
            Endpoint = "";  // CA2214
            Attribute = "";  // CA2214
            AttributeDataPayload = defaultAttributeDataPayload;  // CA2214
        }

        /// <summary>
        /// A conversion operator from <see cref="EasyUAMonitoredItemChangedEventArgs{TValue}"/>
        /// to <see cref="UAMonitoredItemChangedPayload{TValue}"/>.
        /// </summary>
        /// <param name="eventArgs">The argument object to convert.</param>
        /// <returns>Converted object, or <c>null</c> if <paramref name="eventArgs"/> is <c>null</c>.</returns>
        [CanBeNull]
        public static implicit operator UAMonitoredItemChangedPayload<TValue>([CanBeNull] EasyUAMonitoredItemChangedEventArgs<TValue> eventArgs)
        {
            // A null eventArgs converts to null instead of throwing.
            return FromEasyUAMonitoredItemChangedEventArgs(eventArgs);
        }

        /// <summary>
        /// The setters accept any value, but assigning null breaks the object invariant.
        /// </summary>
        [NotNull]
        public string Endpoint { get; set; }

        [NotNull]
        public string Attribute { get; set; }

        /// <summary>
        /// Zero means no error; any other value replaces the data in ToString.
        /// </summary>
        public int ErrorCode { get; set; }

        [NotNull]
        public UAAttributeDataPayload<TValue> AttributeDataPayload { get; set; }

        /// <summary>
        /// Class invariants.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(Endpoint != null, null, "Endpoint != null");
            Contract.Invariant(Attribute != null, null, "Attribute != null");
            Contract.Invariant(AttributeDataPayload != null, null, "AttributeDataPayload != null");
        }

        public override string ToString()
        {
            // An error takes precedence, so the attribute data is not shown when ErrorCode is
            // non-zero.
            if (ErrorCode != 0)
                return String.Format(CultureInfo.CurrentCulture, "*** Error code: {0}", ErrorCode);
            // AttributeDataPayload is dereferenced without a check here, which relies on the
            // non-null invariant.
            return AttributeDataPayload.ToString();
        }
    }
}
