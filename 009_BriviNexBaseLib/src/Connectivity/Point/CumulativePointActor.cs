using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Collections.Generic.Utilities;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Represents an operation-initiating part of cumulative point actor functionality model.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    [ComVisible(false)]
    [CLSCompliant(true)]
    public abstract class CumulativePointActor : PointActor
    {
        #region Protected Methods

        /// <summary>
        /// Synchronously performs a sequence of <see cref="CumulativePointActor.Act"/> operations.
        /// </summary>
        /// <param name="acts">The sequence of act specifications.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="acts"/> is <b>null</b> (<b>Nothing</b> in VisualBasic).</exception>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        protected abstract void PerformActs([NotNull] IEnumerable<ActRecord> acts);

        #endregion

        #region Public methods

        /// <summary>
        /// Performs a synchronous transaction.
        /// </summary>
        /// <remarks>
        /// <p>
        /// Records the invocation of the transaction by <see cref="CumulativePointActor.Act"/>.
        /// </p>
        /// </remarks>
        protected void Act([NotNull] object point, [NotNull] object parameters, [NotNull] object arguments)
        {
            // Checked here as well as in ActRecord so the exception names this call's parameters
            // before any record is built.
            if (point == null) throw new ArgumentNullException("point");
            if (parameters == null) throw new ArgumentNullException("parameters");
            if (arguments == null) throw new ArgumentNullException("arguments");

            var actRecord = new ActRecord(point, parameters, arguments);

            // While frozen, the act is only queued and runs later in OnThaw, together with all
            // other queued acts, in the order they were recorded.
            if (IsFrozen)
            {
                // Freeze. Defer the operation.
                _actList.Add(actRecord);
            }
            else
            {
                // Not frozen. Process operation immediately.
                this.PerformActs(EnumerableUtilities.One(actRecord));
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// This field is only used when this object is frozen.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        private List<ActRecord> _actList;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when freezing takes place.
        /// </summary>
        /// <remarks>
        /// <p>
        /// This method is never called if the object is already frozen.
        /// </p>
        /// </remarks>
        protected override void OnFreeze()
        {
            // The list is created on each freeze and dropped on thaw, so it exists only while
            // frozen; Act relies on this being non-null whenever IsFrozen is true.
            base.OnFreeze();
            this._actList = new List<ActRecord>();
        }

        /// <summary>
        /// Called when thawing takes place.
        /// </summary>
        /// <remarks>
        /// <p>
        /// This method is never called if the object is not frozen.
        /// </p>
        /// </remarks>
        protected override void OnThaw()
        {
            base.OnThaw();
            // Base thaw runs first, then the whole queue is passed as one batch; an empty list is
            // passed when nothing was queued during the freeze.
            this.PerformActs(this._actList);
            // Cleared so the recorded acts are not replayed on a later thaw and the list is freed.
            this._actList = null;
        }

        #endregion
    }
}
