using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Windows.Forms.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Design;
using BriviNex.BaseLib.Forms;

namespace BriviNex.EasyOpc.UA.Design
{
    ////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Defines an editor for millisecond periods, represented by values of the <see cref="double"/> data type,
    /// that are used in EasyOPC UA.
    /// .
    /// </summary>
    /// <seealso cref="BriviNex.BaseLib.Design.MillisecondsDoubleEditor"/>
    ///
    public class UAMillisecondsDoubleEditor : MillisecondsDoubleEditor
    {
        /// <summary>
        /// Initializes the time span input.
        /// .
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="timeSpanInput">The time span input.</param>
        ///
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void InitializeTimeSpanInput([NotNull] ITypeDescriptorContext context,
            [NotNull] TimeSpanInput timeSpanInput)
        {
            Contract.Requires<ArgumentNullException>(context != null, "context");
            Contract.Requires<ArgumentNullException>(timeSpanInput != null, "timeSpanInput");

            // Values run from 0 up to int.MaxValue - 1 ms, so a real period can never equal
            // int.MaxValue, which is kept as the disabled value.
            timeSpanInput.MinValue = 0.0;
            timeSpanInput.MaxValue = int.MaxValue - 1;
            timeSpanInput.LastUnitDecimalPlaces = 3;
            timeSpanInput.AllowDisabling = true;
            // Choosing "disabled" in the input stores int.MaxValue as the period.
            timeSpanInput.DisabledValue = int.MaxValue;
        }
    }
}
