/*
 * Builds fully qualified assembly display names as compile-time constant strings. Each name joins
 * a simple name with the shared version, a neutral culture and the shared public key token. Two
 * classes are both named AssemblyNames: one in the UA namespace lists the UA assemblies, and one
 * in BaseLib lists the base library and test assemblies. Because every value is const, the
 * compiler folds each concatenation into a single literal. That lets the names appear inside
 * attribute arguments, as the Tester attribute on UAElementTypeEditor does with UnitTestLib.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member (for module AssemblyInfo).

using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Every entry here begins with BriviNex.EasyOpcUA, and only the suffix after it differs.
    /// Editing AssemblyVersion or the token constant updates every entry at once.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// With the current constants, this evaluates to "BriviNex.EasyOpcUA, Version=5.35.1173.1,
        /// Culture=neutral, PublicKeyToken=" followed by the BriviNex2004 token. The version and
        /// token must match the built assembly, or a strong-named lookup by this string will not
        /// find it.
        /// </summary>
        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUA = "BriviNex.EasyOpcUA"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUADesign = "BriviNex.EasyOpcUADesign"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// This follows the same pattern as the entries above, and only the simple name changes.
        /// </summary>
        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAExtensions = "BriviNex.EasyOpcUAExtensions"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAFactory = "BriviNex.EasyOpcUAFactory"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The name is built the same way as the other entries, so it carries the same version and
        /// token as the public assemblies.
        /// </summary>
        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAInternal = "BriviNex.EasyOpcUAInternal"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAForms = "BriviNex.EasyOpcUAForms"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// This is the last UA entry, and its suffix is Toolbox. A new UA assembly needs another
        /// entry in this same format.
        /// </summary>
        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
}


namespace BriviNex.BaseLib
{
    /// <summary>
    /// This class has the same name as the one in BriviNex.EasyOpc.UA. Code inside that namespace
    /// finds the UA class first, so references from there must spell out
    /// BriviNex.BaseLib.AssemblyNames.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// This uses the same version and token as the UA names, so the base library and UA
        /// assemblies share a single identity scheme.
        /// </summary>
        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLib = "BriviNex.BaseLib"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Here the attribute order is swapped compared with the other entries, which changes
        /// nothing, because attribute order on a member carries no meaning.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibForms = "BriviNex.BaseLibForms"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// This is built like every other entry and differs only in its Toolbox suffix.
        /// </summary>
        [NotNull][SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibToolbox = "BriviNex.BaseLibToolbox"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Tester attributes append this after a type name. For example,
        /// "BriviNex.UnitTestLib.Testers.DefaultCtorTester, " plus this string forms an
        /// assembly-qualified type name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string UnitTestLib = "BriviNex.UnitTestLib"
            + ", Version=" + AssemblyProperties.AssemblyVersion
            + ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
}
#pragma warning restore 1591 // Missing XML comment for publicly visible type or member (for module AssemblyInfo).
