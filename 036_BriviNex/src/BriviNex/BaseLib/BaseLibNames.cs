/*
 * Holds compile-time assembly display names for the BaseLib family, each built by concatenating a
 * simple name, AssemblyProperties.AssemblyVersion, neutral culture and the one shared public key
 * token. The Visual Studio package turns BaseLibExtensions and BaseLibForms into AssemblyName
 * objects to load toolbox items, so the version and token here must match the identities of the
 * built assemblies.
 */
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// Being const, each string is folded at compile time and copied into every assembly that
        /// reads it, so a version change reaches those assemblies only when they are rebuilt.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLib =
            "BriviNex.BaseLib, Version=" + AssemblyProperties.AssemblyVersion +  ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibDesign =
            "BriviNex.BaseLibDesign, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibExtensions =
            "BriviNex.BaseLibExtensions, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibFactory =
            "BriviNex.BaseLibFactory, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibForms =
            "BriviNex.BaseLibForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string UnitTestLib =
            "BriviNex.UnitTestLib, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }

    /// <summary>
    /// Token used by every name in this file and by the EasyOpc and UA name lists, which reach it
    /// as BaseLib.PublicKeyTokens.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class PublicKeyTokens
    {
        public const string BriviNex2004 = "6faddca41dacb409";
    }
}
