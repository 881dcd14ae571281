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
    /// UA nodes and their attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct |
        AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
    [Tester(
        "BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    public sealed class UAReadAttribute : Attribute
    {
        /// <summary>
        /// Default value of the <see cref="MaximumAge" />.
        /// </summary>
        public const double DefaultMaximumAge = Int32.MaxValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAReadAttribute" /> class.
        /// </summary>
        public UAReadAttribute()
        {
            // Int32.MaxValue milliseconds, about 24.8 days, lets almost any cached value satisfy a
            // read unless a smaller age is set.
            MaximumAge = DefaultMaximumAge;
        }

        /// <summary>
        /// Gets or sets the maximum age of the value to be read in milliseconds.
        /// </summary>
        /// <value>
        /// The maximum age of the value accepted, in milliseconds.
        /// </value>
        public double MaximumAge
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
            // The default of Int32.MaxValue must satisfy UAUtilities.IsValidMaximumAge, or an
            // attribute built with no arguments would violate its own invariant.
            System.Diagnostics.Contracts.Contract.Invariant(UAUtilities.IsValidMaximumAge(MaximumAge));
        }
    }
}
