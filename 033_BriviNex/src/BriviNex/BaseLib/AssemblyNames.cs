using JetBrains.Annotations;
using CodeAnalysis = System.Diagnostics.CodeAnalysis;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Each constant is a full display name: name, version, neutral culture and public key token.
    /// An exact strong-name match is required.
    /// </summary>
    [CodeAnalysis.SuppressMessageAttribute("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLib = "BriviNex.BaseLib, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibForms = "BriviNex.BaseLibForms, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibToolbox = "BriviNex.BaseLibToolbox, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string UnitTestLib = "BriviNex.UnitTestLib, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
}
