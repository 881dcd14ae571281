using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A runtime attribute specifying live mapping information for a member that is associated with a UA node
    /// </summary>
    /// <seealso href="BriviNex_EasyOpcUA~BriviNex.EasyOpcUA.LiveMapping.UANodeAttribute_members.html">UANodeAttribute members</seealso>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Method)]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [SuppressMessage("BriviNex.Design", "CX1000:EqualityInDerivedType")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [MeansImplicitUse]
    // ReSharper disable once CSharpWarnings::CS1591
    public sealed class UANodeAttribute : Attribute
    {
        /// <summary>
        /// The node is taken from the containing object, or from an UANamespaceAttribute applied to the containing object.
        /// </summary>
        [CanBeNull]
        // ReSharper disable once CSharpWarnings::CS1591
        public string BrowsePath { get; set; }

        /// <summary>
        /// Whether the node should be resolved only when needed.
        /// </summary>
        // ReSharper disable once CSharpWarnings::CS1591
        public bool Deferred { get; set; }

        /// <summary>
        /// The node is taken from the containing object, or from an UANamespaceAttribute applied to the containing object.
        /// </summary>
        [CanBeNull]
        // ReSharper disable once CSharpWarnings::CS1591
        public string NodeId { get; set; }
    }
}
