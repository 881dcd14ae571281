/*
 * Holds the full display name of each library in the product as a compile-time constant string.
 * Every name is the simple assembly name followed by the version from
 * AssemblyProperties.AssemblyVersion, a neutral culture and the token from
 * PublicKeyTokens.BriviNex2004, so all of them change together when either constant changes and
 * the code is rebuilt. Because they are const, they can be passed as attribute arguments, where
 * only constant expressions are allowed.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib;

namespace BriviNex.EasyOpc
{
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
// ReSharper disable MemberHidesStaticFromOuterClass

    /// <summary>
    ///     Constants identifying all libraries in this product.
    /// </summary>
#pragma warning disable 1591
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// Name of the main library; the NotNull mark always holds, since a const string
        /// concatenated from literals and other constants is never null.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassic = "BriviNex.EasyOpcClassic, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicDesign = "BriviNex.EasyOpcClassicDesign, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicExtensions = "BriviNex.EasyOpcClassicExtensions, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicFactory = "BriviNex.EasyOpcClassicFactory, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        /// <summary>
        /// Same makeup as the assembly part of the type names written out in full in the Facet
        /// attributes on the browsing interfaces, which point at types in this library.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicForms = "BriviNex.EasyOpcClassicForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicInternal = "BriviNex.EasyOpcClassicInternal, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        /// <summary>
        /// Unlike the other entries, this one and the next use an App_Web_ prefix and a processor
        /// suffix in the simple name, giving a separate assembly name per platform.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_amd64 = "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_x86 = "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicToolbox = "BriviNex.EasyOpcClassicToolbox, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
#pragma warning restore 1591
}
