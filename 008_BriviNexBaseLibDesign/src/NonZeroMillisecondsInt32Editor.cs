using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;
using BriviNex.BaseLib.Forms;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// A type editor for a value of type <see cref="int"/>, with interpretation as milliseconds, limited to positive values.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonZero")]
    public class NonZeroMillisecondsInt32Editor : MillisecondsInt32Editor
    {
        /// <summary>
        /// Dialog initialization method.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="timeSpanInput">Control to initialize.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void InitializeTimeSpanInput([NotNull] ITypeDescriptorContext context, [NotNull] TimeSpanInput timeSpanInput)
        {
            Contract.Requires<ArgumentNullException>(context != null, "context");
            Contract.Requires<ArgumentNullException>(timeSpanInput != null, "timeSpanInput");

            // The base initialization must run first, so the minimum of 1 set below overrides
            // whatever minimum it applied. One millisecond is the smallest positive Int32 value.
            base.InitializeTimeSpanInput(context, timeSpanInput);

            // Do not allow zero or negative numbers
            timeSpanInput.MinValue = 1;
        }
    }
}
