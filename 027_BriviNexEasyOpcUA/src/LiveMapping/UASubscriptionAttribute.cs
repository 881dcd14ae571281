using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// An attribute containing information for mapping of .NET types and members (properties, methods, fields, events) to
    /// individual UA nodes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct |
        AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
    [Tester(
        "BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    public sealed class UASubscriptionAttribute : Attribute
    {
        /// <summary>
        /// Default value of the <see cref="Priority" />.
        /// </summary>
        public const byte DefaultPriority = 255;

        /// <summary>
        /// Default value of the <see cref="PublishingInterval" />.
        /// </summary>
        public const int DefaultPublishingInterval = 1000;

        /// <summary>
        /// Initializes a new instance of the <see cref="UASubscriptionAttribute" /> class.
        /// </summary>
        public UASubscriptionAttribute()
        {
            // Attribute usage leaves unset properties at whatever the constructor assigns, so
            // these defaults are what a bare [UASubscription] carries.
            Priority = DefaultPriority;
            // The invariant below requires a valid publishing interval, so the default must pass
            // UAUtilities.IsValidPublishingInterval or every default-constructed attribute would
            // break its own contract.
            PublishingInterval = DefaultPublishingInterval;
        }

        /// <summary>
        /// The priority for the subscription, assigned by the class or instance user.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If a (client-requested) publishing interval is not supported by the server, the (parent of) the subscription
        /// client will create a new subscription on the server, and move some of the monitored items to this new
        /// subscription. The monitored items to be moved are selected based on this value.
        /// </para>
        /// </remarks>
        public byte Priority
        {
            get;
            set;
        }

        /// <summary>
        /// The requested publishing interval in milliseconds (maximum time between consecutive notifications).
        /// </summary>
        /// <remarks>
        /// <para>
        /// The actual publishing interval may be different from this requested publishing interval,
        /// as negotiated with the server.
        /// </para>
        /// <para>
        /// The default value is <see cref="DefaultPublishingInterval" />.
        /// </para>
        /// </remarks>
        public int PublishingInterval
        {
            get;
            set;
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        // ReSharper disable once UnusedMember.Local
        private void ObjectInvariant()
        {
            // Checked by Code Contracts after each public member, including the PublishingInterval
            // setter, so a caller assigning an out-of-range interval fails at assignment rather
            // than later at subscription time.
            System.Diagnostics.Contracts.Contract.Invariant(UAUtilities.IsValidPublishingInterval(PublishingInterval));
        }
    }
}
