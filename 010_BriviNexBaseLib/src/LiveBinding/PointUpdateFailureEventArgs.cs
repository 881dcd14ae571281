using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Describes event args for <see cref="AbstractBinder.PointUpdateFailure"/> event.
    /// </summary>
    [Designable]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable", Justification = "Reviewed.")]
    public class PointUpdateFailureEventArgs : EventArgs
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PointUpdateFailureEventArgs"/> class,
        /// using supplied exception and point binding.
        /// </summary>
        /// <param name="exception">The exception that has caused the update to fail.</param>
        /// <param name="pointBinding">The point binding for which the update has failed.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="exception"/> or <paramref name="pointBinding"/> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
        public PointUpdateFailureEventArgs([NotNull] Exception exception, [NotNull] PointBinding pointBinding)
        {
            // Contract requirements
            ContractUtils.RequiresNotNull(exception, "exception");
            // Both arguments are checked before anything else runs, so the arguments object never
            // holds a null cause or binding.
            ContractUtils.RequiresNotNull(pointBinding, "pointBinding");
            Exception = exception;
            PointBinding = pointBinding;
        }

        #endregion

        /// <summary>
        /// Gets the exception that has caused the update failure.
        /// </summary>
        /// <value>
        /// The exception that has caused the update to fail.
        /// </value>
        [NotNull]
        [Description("The exception that has caused the update failure.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public Exception Exception { get; private set; }

        /// <summary>
        /// Gets the point binding for which the update has failed.
        /// </summary>
        /// <value>
        /// The point binding for which the update has failed.
        /// </value>
        [NotNull]
        [Description("The point binding for which the update has failed.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public PointBinding PointBinding { get; private set; }

        #region Contracts

        /// <summary>
        /// Code Contracts calls this method itself, which is why it carries UsedImplicitly and the
        /// uncalled-code suppression.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void ObjectInvariant()
        {
            // Both properties are declared non-null, and this invariant states that rule for Code
            // Contracts.
            Contract.Invariant(Exception != null, "Exception != null");
            Contract.Invariant(PointBinding != null, "PointBinding != null");
        }

        #endregion
    }
}
