using JetBrains.Annotations;
using CodeAnalysis = System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The product assembly names reuse the BaseLib version and token, so everything is versioned
    /// in step.
    /// </summary>
    [CodeAnalysis.SuppressMessageAttribute("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUA = "BriviNex.EasyOpcUA, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUADesign = "BriviNex.EasyOpcUADesign, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAExtensions = "BriviNex.EasyOpcUAExtensions, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAFactory = "BriviNex.EasyOpcUAFactory, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAInternal = "BriviNex.EasyOpcUAInternal, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAForms = "BriviNex.EasyOpcUAForms, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// Assembly name to be used with <see cref="System.Reflection.AssemblyName"/> class.
        /// </summary>
        [NotNull, CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox, Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral, PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;
    }
}
