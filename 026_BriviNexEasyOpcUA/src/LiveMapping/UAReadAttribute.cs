using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute specifying read live mapping information.
    /// </summary>
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UAReadAttribute_members.html">UAReadAttribute members</seealso>
    /// "Read" operation corresponds to explicit reading of one ore more values, for instance in the <see
    /// cref="UAClient.ReadValue(BriviNex.EasyOpc.UA.UAReadValueRequest[])"/> method. This attribute does not have
    /// any effect when the value is read from an item within a subscription.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Event)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    // ReSharper disable once CSharpWarnings::CS1591
    public sealed class UAReadAttribute : Attribute
    {
        // ReSharper disable once CSharpWarnings::CS1591
        public UAReadAttribute()
        {
            // The default is Int32.MaxValue held as a double, so about 2147483647 milliseconds
            // (roughly 24.8 days); it must also pass the IsValidMaximumAge check in the setter.
            MaximumAge = DefaultMaximumAge;
        }

        // ReSharper disable once CSharpWarnings::CS1591
        public const double DefaultMaximumAge = Int32.MaxValue;

        /// <summary>
        /// Maximum age in milliseconds that the read value should be. If the server can deliver a value that is younger than
        /// the value specified by this property, it should do so. If the server must access the underlying device to read the
        /// value, it should do so.
        /// </summary>
        /// <value>
        /// The maximum age of the returned value.
        /// </value>
        // ReSharper disable once CSharpWarnings::CS1591
        public double MaximumAge
        {
            get { return this.maximumAge; }
            set
            {
                // Runs for the default assigned in the constructor as well as for named arguments
                // given where the attribute is applied.
                Contract.Requires(UAUtilities.IsValidMaximumAge(value));
                this.maximumAge = value;
            }
        }

        private double maximumAge;
    }
}
