/*
 * Restricts MillisecondsDoubleEditor to positive values: its InitializeTimeSpanInput override
 * replaces the attribute-based setup, so any MillisecondsEditorParametersAttribute on the property
 * is ignored.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;

#pragma warning disable 1591

namespace BriviNex.BaseLib.Design
{
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonZero")]
    public class NonZeroMillisecondsDoubleEditor : MillisecondsDoubleEditor
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void InitializeTimeSpanInput([NotNull] ITypeDescriptorContext context, [NotNull] TimeSpanInput timeSpanInput)
        {
            Contract.Requires<ArgumentNullException>(context != null, "context");
            Contract.Requires<ArgumentNullException>(timeSpanInput != null, "timeSpanInput");

            // Double.Epsilon is the smallest positive double, so zero is excluded while any
            // positive value up to Double.MaxValue, with three decimals in the last unit, is
            // allowed.
            timeSpanInput.MinValue = Double.Epsilon;
            timeSpanInput.MaxValue = Double.MaxValue;
            timeSpanInput.LastUnitDecimalPlaces = 3;
        }
    }
}
#pragma warning restore 1591
