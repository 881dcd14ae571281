using System;
using System.Diagnostics.CodeAnalysis;

using BriviNex.BaseLib.Testing;

using JetBrains.Annotations;

using BriviNex.BaseLib.Reflection.Extensions;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// An attribute containing information for mapping of .NET types and members (properties, methods, fields, events) to
    /// UA nodes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
    [Tester(
        "BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    public sealed class UAEndpointAttribute : Attribute
    {
        /// <summary>
        /// Default value of the <see cref="UrlString" />.
        /// </summary>
        public const string DefaultUrlString = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="UAEndpointAttribute" /> class.
        /// </summary>
        public UAEndpointAttribute()
        {
            // Empty rather than null, so an attribute that sets no URL still gives a non-null
            // string, even though the property is marked CanBeNull and may be set to null
            // explicitly.
            UrlString = DefaultUrlString;
        }

        /// <summary>
        /// Gets or sets a UA URL to be used if the member is an endpoint descriptor or an endpoint mapping source (or a
        /// class using it).
        /// </summary>
        /// <value>
        /// A UA URL.
        /// </value>
        /// <remarks>
        /// <para>
        /// The content of <see cref="UrlString" /> overrides the endpoint mapping definition if specified for the same
        /// member.
        /// </para>
        /// </remarks>
        [CanBeNull]
        public string UrlString
        {
            get;
            set;
        }
    }
}
