using System;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute specifying live mapping information for a member that is endpoint descriptor.
    /// </summary>
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UAEndpointAttribute_members.html">UAEndpointAttribute members</seealso>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Method)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    // ReSharper disable once CSharpWarnings::CS1591
    public sealed class UAEndpointAttribute : Attribute
    {
        // ReSharper disable once CSharpWarnings::CS1591
        public const string DefaultUrlString = "";

        // ReSharper disable once CSharpWarnings::CS1591
        public UAEndpointAttribute()
        {
            // The default is an empty string rather than null, so code reading UrlString sees an
            // empty value unless a URL is given, even though the property is marked CanBeNull.
            UrlString = DefaultUrlString;
        }

        /// <summary>
        /// Overrides the OPC-UA server (endpoint) by directly specifying the URL.
        /// </summary>
        [CanBeNull]
        // ReSharper disable once CSharpWarnings::CS1591
        public string UrlString { get; set; }
    }
}
