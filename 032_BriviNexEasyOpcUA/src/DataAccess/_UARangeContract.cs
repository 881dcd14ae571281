/*
 * Gives the Code Contracts tools the conditions that implementations of the _UARange interface
 * must meet. Most members are abstract and carry no conditions, and IntersectWith is the member
 * that gets a precondition and a postcondition.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.DataAccess
{
#pragma warning disable 1591

    /// <summary>
    /// Contract for <see cref="_UARange"/>.
    /// </summary>
    [ContractClassFor(typeof(_UARange))]
    internal abstract class _UARangeContract : _UARange
    {
        public abstract string DisplayString { get; }

        public abstract double High { get; set; }

        public abstract double HighBound { get; }

        public abstract bool IsReversed { get; }

        public abstract bool IsSingleValue { get; }

        public abstract bool IsNormalized { get; }

        public abstract double Low { get; set; }

        public abstract double LowBound { get; }

        public abstract double Size { get; }

        public abstract bool InRange(double value);

        /// <summary>
        /// Every implementation must reject a null argument and leave the range normalized
        /// afterwards, so callers can rely on IsNormalized being true after an intersection.
        /// </summary>
        public void IntersectWith(Object other)
        {
            // Check the arguments
            ContractUtils.RequiresNotNull(other, "other");
            // Check the postconditions
            Contract.Ensures(((_UARange)this).IsNormalized);
        }

        public abstract void Normalize();

        /// <summary>
        /// Answers the interface's own GetType member with the object's runtime type.
        /// </summary>
        Type _UARange.GetType()
        {
            return this.GetType();
        }
    }
#pragma warning restore 1591
}
