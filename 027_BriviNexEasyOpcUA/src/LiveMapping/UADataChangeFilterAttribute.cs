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
    public sealed class UADataChangeFilterAttribute : Attribute
    {
        /// <summary>
        /// Default value of the <see cref="DeadbandType" />.
        /// </summary>
        public const UADeadbandType DefaultDeadbandType = UADeadbandType.None;

        /// <summary>
        /// Default value of the <see cref="DeadbandValue" />.
        /// </summary>
        public const double DefaultDeadbandValue = 0.0;

        /// <summary>
        /// Default value of the <see cref="Enabled" />.
        /// </summary>
        public const bool DefaultEnabled = true;

        /// <summary>
        /// Default value of the <see cref="Trigger" />.
        /// </summary>
        public const UADataChangeTrigger DefaultTrigger = UADataChangeTrigger.StatusValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataChangeFilterAttribute" /> class.
        /// </summary>
        public UADataChangeFilterAttribute()
        {
            // Unset properties on an applied attribute keep these values: no deadband, filter
            // enabled, triggering on status and value.
            DeadbandType = DefaultDeadbandType;
            // A value of 0.0 with deadband type None means every change selected by the trigger is
            // reported.
            DeadbandValue = DefaultDeadbandValue;
            Enabled = DefaultEnabled;
            // The trigger decides which of status, value and timestamp changes produce a
            // notification; StatusValue is the default here.
            Trigger = DefaultTrigger;
        }

        /// <summary>
        /// Gets or sets the interpretation of the deadband value.
        /// </summary>
        /// <value>
        /// The deadband type.
        /// </value>
        public UADeadbandType DeadbandType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the deadband value.
        /// </summary>
        /// <value>
        /// A <see cref="double" />, the deadband value.
        /// </value>
        /// <remarks>
        /// <para>
        /// The semantics depends on the deadband type:
        /// </para>
        /// <list type="table">
        /// <listheader>
        /// <term>Deadband Type</term>
        /// <description>Semantics of the deadband value</description>
        /// </listheader>
        /// <item>
        /// <term><see cref="UADeadbandType.Absolute" />:</term>
        /// <description>
        /// The data change must exceed the previous value by this amount to be reported.
        /// </description>
        /// </item>
        /// <item>
        /// <term><see cref="UADeadbandType.Percent" />:</term>
        /// <description>
        /// The data change must exceed the previous value by this percentage of value range to be reported.
        /// </description>
        /// </item>
        /// </list>
        /// </remarks>
        public double DeadbandValue
        {
            // Meaning depends on DeadbandType: with Absolute a value of 2.5 suppresses changes
            // under 2.5 units, with Percent a value of 10 suppresses changes under 10% of the
            // value range. No range is enforced, since the invariant below is empty.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this data change filter is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Type of the trigger that determines which combination of status, value and timestamp cause a notification to
        /// be generated.
        /// </summary>
        public UADataChangeTrigger Trigger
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
        }
    }
}
