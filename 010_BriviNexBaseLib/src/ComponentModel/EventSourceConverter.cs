/*
 * Type converter attached to EventSource, so an EventSource can be expanded in property grids
 * through ExpandableObjectConverter. Converting an EventSource value to string is routed to the
 * private ConvertToString helper. Every other value or destination type is handled by the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Converter for <see cref="EventSource"/>.
    /// </summary>
    internal class EventSourceConverter : ExpandableObjectConverter
    {
        [CanBeNull]
        private static object ConvertToString([NotNull] EventSource eventSource)
        {
            // The helper accepts only a non-null EventSource; ConvertTo already guarantees this
            // through its type test.
            ContractUtils.RequiresNotNull(eventSource, nameof(eventSource));
            return default(object);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public override object ConvertTo(
            [CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture, [CanBeNull] object value, Type destinationType)
        {
            // A null destination type is rejected before any conversion is attempted.
            PublicNoContract.RequiresNotNull(destinationType, nameof(destinationType));

            if ((destinationType == typeof(string)) && (value is EventSource))
            {
                var eventSource = (EventSource)value;
                return ConvertToString(eventSource);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
