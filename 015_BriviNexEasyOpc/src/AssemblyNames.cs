using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Contains manifest tokens for the BriviNex.EasyOpcClassic* assemblies.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// The BriviNex.EasyOpcClassic assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassic = "BriviNex.EasyOpcClassic" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.EasyOpcClassicDesign assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicDesign = "BriviNex.EasyOpcClassicDesign" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.EasyOpcClassicExtensions assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicExtensions = "BriviNex.EasyOpcClassicExtensions" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.EasyOpcClassicFactory assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicFactory = "BriviNex.EasyOpcClassicFactory" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.EasyOpcClassicForms assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicForms = "BriviNex.EasyOpcClassicForms" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.EasyOpcClassicInternal assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicInternal = "BriviNex.EasyOpcClassicInternal" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The x64 manifest token of BriviNex.EasyOpcClassicRaw.dll.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_amd64 = "App_Web_BriviNex.EasyOpcClassicRaw.amd64" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The x86 manifest token of BriviNex.EasyOpcClassicRaw.dll.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_x86 = "App_Web_BriviNex.EasyOpcClassicRaw.x86" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.EasyOpcClassicToolbox assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicToolbox = "BriviNex.EasyOpcClassicToolbox" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + BaseLib.PublicKeyTokens.BriviNex2004;
    }
}
