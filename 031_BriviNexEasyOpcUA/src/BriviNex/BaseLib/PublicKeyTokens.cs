// Prevent ReSharper warnings
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeThisQualifier
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantCast
// ReSharper disable RedundantUsingDirective
// ReSharper disable UnusedMember.Global
using System.Diagnostics.CodeAnalysis;
namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        /// <summary>
        /// This must equal the PublicKeyToken in every strong-name string here; it is not composed
        /// into them.
        /// </summary>
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
