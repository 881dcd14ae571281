/*
 * Holds subscription settings, a priority and a publishing interval, which the type and member
 * mapping definitions read from a class, struct or member through GetCustomAttribute. The
 * constructor assigns 0xff and 1000 through the properties, so the publishing interval default
 * passes its UAUtilities check like any named argument. Priority is an auto-property, so any byte
 * value is stored without a check.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UASubscriptionAttribute_members.html">UASubscriptionAttribute members</seealso>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Event)]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    // ReSharper disable once CSharpWarnings::CS1591
    public sealed class UASubscriptionAttribute : Attribute
    {
        // ReSharper disable once CSharpWarnings::CS1591
        public const byte DefaultPriority = 0xff;

        // ReSharper disable once CSharpWarnings::CS1591
        public const int DefaultPublishingInterval = 1000;

        // ReSharper disable once CSharpWarnings::CS1591
        public UASubscriptionAttribute()
        {
            Priority = DefaultPriority;
            PublishingInterval = DefaultPublishingInterval;
        }

        // ReSharper disable once CSharpWarnings::CS1591
        public byte Priority { get; set; }

        // ReSharper disable once CSharpWarnings::CS1591
        public int PublishingInterval
        {
            get { return this.publishingInterval; }
            set
            {
                // A publishing interval that UAUtilities.IsValidPublishingInterval rejects fails
                // this contract before the backing field is written.
                Contract.Requires(UAUtilities.IsValidPublishingInterval(value));
                this.publishingInterval = value;
            }
        }

        /// <summary>
        /// Written only through the PublishingInterval setter, after its check.
        /// </summary>
        private int publishingInterval;
    }
}
