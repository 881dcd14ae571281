namespace BriviNex.BaseLib.Design
{
    using System.ComponentModel;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Forms.Common;
    using BriviNex.BaseLib.Testing;

    /// <summary>
    /// Implements an editor for Int32 non-zero milliseconds.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class NonZeroMillisecondsInt32Editor : MillisecondsInt32Editor
    {
        /// <summary>
        /// Initializes the time span input.
        /// </summary>
        /// <param name="context">
        /// Editor context.
        /// </param>
        /// <param name="timeSpanInput">
        /// Time span input.
        /// </param>
        /// <remarks>
        /// <para>
        /// This method should be overridden to customize the input control.
        /// </para>
        /// </remarks>
        protected override void InitializeTimeSpanInput(
            [NotNull] ITypeDescriptorContext context,
            [NotNull] TimeSpanInput timeSpanInput)
        {
            Always.RequiresNotNull(context, nameof(context));
            Always.RequiresNotNull(timeSpanInput, nameof(timeSpanInput));

            // The base runs first so that the fixed minimum is applied last. Any MinValue from an
            // attribute, such as 0 or 5, ends up as 1.
            base.InitializeTimeSpanInput(context, timeSpanInput);
            // A minimum of 1 keeps the edited value from becoming zero.
            timeSpanInput.MinValue = 1;
        }
    }
}
