/*
 * Builds the full assembly display names of the library's assemblies as compile-time constants.
 * Each one joins a simple name, version 5.35.1173.1, neutral culture and the shared token from
 * PublicKeyTokens. Because every part is a constant, the compiler folds the concatenation, so
 * these values can be used where a constant is required, such as attribute arguments.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;


namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// Every constant below follows this same pattern; only the simple assembly name before the
        /// first comma differs.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLib = "BriviNex.BaseLib, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;


        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;


        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The version text is written out in each constant and again in AssemblyProperties, so a
        /// version change must update every copy to keep them matching.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibForms = "BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;


        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibToolbox = "BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;


        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string UnitTestLib = "BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, "
            + "PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

    } // AssemblyNames
} // BriviNex.BaseLib
