/*
 * Lists compile-time assembly display names for the EasyOpc UA family, each combining its simple
 * name with AssemblyProperties.AssemblyVersion, neutral culture and the shared
 * BaseLib.PublicKeyTokens token. The Visual Studio package builds AssemblyName objects from
 * EasyOpcUA, EasyOpcUAExtensions and EasyOpcUAForms to fill its toolbox tab.
 */
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA
{
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// As in the other name lists, the simple name is the field name with a BriviNex. prefix.
        /// The version comes from the single AssemblyProperties constant, so all families change
        /// together.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUA =
            "BriviNex.EasyOpcUA, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUADesign =
            "BriviNex.EasyOpcUADesign, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAExtensions =
            "BriviNex.EasyOpcUAExtensions, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAFactory =
            "BriviNex.EasyOpcUAFactory, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAInternal =
            "BriviNex.EasyOpcUAInternal, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Forms comes after Internal here but before it in the classic list. The order has no
        /// effect, because callers pick each constant by name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAForms =
            "BriviNex.EasyOpcUAForms, Version=" + AssemblyProperties.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;
    }
}
