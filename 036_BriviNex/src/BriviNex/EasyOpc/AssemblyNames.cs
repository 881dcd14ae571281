/*
 * Lists compile-time assembly display names for the EasyOpc classic family in the same format as
 * the BaseLib list, reusing AssemblyProperties.AssemblyVersion and the token from
 * BaseLib.PublicKeyTokens, which resolves through the enclosing BriviNex namespace. The class
 * shares its name with the BaseLib and UA lists, so callers such as the Visual Studio package
 * qualify it by namespace. That package loads toolbox items from EasyOpcClassic,
 * EasyOpcClassicExtensions and EasyOpcClassicForms.
 */
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc
{
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// The simple name is the field name with a BriviNex. prefix, and the entries down to
        /// EasyOpcClassicInternal follow that same pattern.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassic =
            "BriviNex.EasyOpcClassic, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicDesign =
            "BriviNex.EasyOpcClassicDesign, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicExtensions =
            "BriviNex.EasyOpcClassicExtensions, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicFactory =
            "BriviNex.EasyOpcClassicFactory, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicForms =
            "BriviNex.EasyOpcClassicForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicInternal =
            "BriviNex.EasyOpcClassicInternal, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Unlike the entries above, this simple name has an extra prefix and a dotted platform
        /// suffix, so it cannot be derived from the field name by the usual BriviNex. prefix rule.
        /// The x86 entry below differs from it only in that suffix.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_amd64 =
            "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_x86 =
            "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;
    }
}
