using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Event arguments for point change events.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    [CLSCompliant(true), ComVisible(false)]
    public class PointChangedEventArgs<TPoint, TParameters, TArguments> : EventArgs
    {
        /// <summary>
        /// Gets the point that generated the change.
        /// </summary>
        [NotNull]
        public TPoint Point { get; private set; }

        /// <summary>
        /// Gets the parameters of the subscribe operation.
        /// </summary>
        [NotNull]
        public TParameters Parameters { get; private set; }

        /// <summary>
        /// Gets the arguments of the subscribe operation.
        /// </summary>
        [NotNull]
        public TArguments Arguments { get; private set; }

        /// <summary>
        /// Gets the user supplied data.
        /// </summary>
        [CanBeNull]
        public object State { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointChangedEventArgs&lt;TPoint, TParameters, TArguments&gt;"/> class.
        /// </summary>
        /// <param name="state">User-defined data.</param>
        /// <param name="point">The point that changed.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="arguments">The arguments.</param>
        public PointChangedEventArgs([CanBeNull] object state, [NotNull] TPoint point, [NotNull] TParameters parameters, [NotNull] TArguments arguments)
        {
            // Point, parameters and arguments must all be non-null; state may be null.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.RequiresNotNull(parameters, "parameters");
            ContractUtils.RequiresNotNull(arguments, "arguments");

            // The properties are set only here, and their private setters keep the invariants
            // below true for the whole lifetime.
            this.State = state;
            this.Point = point;
            this.Parameters = parameters;
            this.Arguments = arguments;
        }

        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // These invariants restate the constructor checks for point, parameters and arguments.
            System.Diagnostics.Contracts.Contract.Invariant(this.Arguments != null);
            System.Diagnostics.Contracts.Contract.Invariant(this.Parameters != null);
            System.Diagnostics.Contracts.Contract.Invariant(this.Point != null);
        }
    }
}
