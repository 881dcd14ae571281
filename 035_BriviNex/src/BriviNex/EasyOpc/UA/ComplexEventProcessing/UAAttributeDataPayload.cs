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
    /// UAAttributeDataPayload class.
    /// </summary>
    /// <seealso cref="UAMonitoredItemChangedPayload{TValue}"/>
    public partial class UAAttributeDataPayload<TValue>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeDataPayload()
        {
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="attributeData">The <see cref="UAAttributeData{TValue}"/> from which to take the values.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeDataPayload([NotNull] EasyOpc.UA.Generic.UAAttributeData<TValue> attributeData)
        {
            // Only the argument check appears here; the fields are left at their defaults by this
            // constructor.
            ContractUtils.RequiresNotNull(attributeData, "attributeData");
        }

        /// <summary>
        /// A conversion operator from <see cref="EasyOpc.UA.Generic.UAAttributeData{TValue}"/>
        /// to <see cref="UAAttributeDataPayload{TValue}"/>.
        /// </summary>
        /// <param name="attributeData">The attribute data to convert.</param>
        /// <returns>Converted object, or <c>null</c> if <paramref name="attributeData"/> is <c>null</c>.</returns>
        [CanBeNull]
        public static implicit operator UAAttributeDataPayload<TValue>([CanBeNull] EasyOpc.UA.Generic.UAAttributeData<TValue> attributeData)
        {
            // A null attributeData converts to null rather than throwing, per the CanBeNull
            // annotations and the documented return.
            return FromUAAttributeData(attributeData);
        }

        public DateTime ServerTimestamp { get; set; }

        public DateTime SourceTimestamp { get; set; }

        /// <summary>
        /// Held as a long status code; ToString prints it unformatted.
        /// </summary>
        public long Status { get; set; }

        /// <summary>
        /// Value may be null, for example when a reference-type TValue was never set.
        /// </summary>
        [CanBeNull]
        public TValue Value { get; set; }

        public override string ToString()
        {
            // The current culture is used, so the timestamp text varies by locale. The output
            // reads "value @source @@server; status".
            return String.Format(CultureInfo.CurrentCulture, "{0} @{1} @@{2}; {3}",
                Value, SourceTimestamp, ServerTimestamp, Status);
        }

        /// <summary>
        /// Class invariants.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
        }
    }
}
