/*
 * Holds monitoring settings, a queue size and a sampling interval, which the type and member
 * mapping definitions read from a class, struct or member through GetCustomAttribute. The
 * constructor assigns the defaults through the property setters, so the defaults pass the same
 * UAUtilities checks as values given as named arguments. Each setter checks its value before
 * storing it in a private backing field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UAMonitoringAttribute_members.html">UAMonitoringAttribute members</seealso>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Event)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    // ReSharper disable once CSharpWarnings::CS1591
    public sealed class UAMonitoringAttribute : Attribute
    {
        // ReSharper disable once CSharpWarnings::CS1591
        public const int DefaultQueueSize = 0;

        // ReSharper disable once CSharpWarnings::CS1591
        public const int DefaultSamplingInterval = 1000;

        // ReSharper disable once CSharpWarnings::CS1591
        public UAMonitoringAttribute()
        {
            // Assigning through the properties rather than the fields sends the defaults, 0 and
            // 1000, through the validators as well.
            QueueSize = DefaultQueueSize;
            SamplingInterval = DefaultSamplingInterval;
        }

        // ReSharper disable once CSharpWarnings::CS1591
        public int QueueSize
        {
            get { return this.queueSize; }
            set
            {
                // A queue size that UAUtilities.IsValidQueueSize rejects fails this contract
                // before the field is written.
                Contract.Requires(UAUtilities.IsValidQueueSize(value));
                this.queueSize = value;
            }
        }

        // ReSharper disable once CSharpWarnings::CS1591
        public int SamplingInterval
        {
            get { return this.samplingInterval; }
            set
            {
                // Same pattern as QueueSize: the value is checked with
                // UAUtilities.IsValidSamplingInterval before it reaches the field.
                Contract.Requires(UAUtilities.IsValidSamplingInterval(value));
                this.samplingInterval = value;
            }
        }

        /// <summary>
        /// Backing fields that are written only by the property setters, after their checks.
        /// </summary>
        private int queueSize;
        private int samplingInterval;
    }
}
