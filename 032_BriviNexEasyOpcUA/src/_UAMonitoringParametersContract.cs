/*
 * Gives the Code Contracts tools the preconditions of the _UAMonitoringParameters interface; only
 * the queue size and sampling interval setters carry conditions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
#pragma warning disable 1591

    /// <summary>
    /// Contract for <see cref="_UAMonitoringParameters"/>.
    /// </summary>
    [ContractClassFor(typeof(_UAMonitoringParameters))]
    internal abstract class _UAMonitoringParametersContract : _UAMonitoringParameters
    {
        public abstract string DisplayString { get;}
        public abstract string StandardName { get; set; }

        public abstract UADataChangeFilter DataChangeFilter { get; set; }

        /// <summary>
        /// Setting a queue size that UAUtilities.IsValidQueueSize rejects raises
        /// ArgumentOutOfRangeException; the zero returned by the getter only satisfies the
        /// compiler.
        /// </summary>
        public int QueueSize
        {
            get { return default(int); }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidQueueSize(value));
            }
        }

        public int SamplingInterval
        {
            get { return default(int); }
            set
            {
                // Applies the same rule to the sampling interval, which must pass
                // UAUtilities.IsValidSamplingInterval.
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(value));
            }
        }

        /// <summary>
        /// Answers the interface's GetType member with the object's runtime type.
        /// </summary>
        Type _UAMonitoringParameters.GetType()
        {
            return this.GetType();
        }
    }

#pragma warning restore 1591
}
