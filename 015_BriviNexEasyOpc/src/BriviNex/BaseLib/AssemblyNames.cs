using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains manifest tokens for the BriviNex.BaseLib* assemblies.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// The BriviNex.BaseLib assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLib = "BriviNex.BaseLib" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.BaseLibDesign assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.BaseLibExtensions assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.BaseLibFactory assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.BaseLibForms assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibForms = "BriviNex.BaseLibForms" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.BaseLibToolbox assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string BaseLibToolbox = "BriviNex.BaseLibToolbox" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// The BriviNex.UnitTestLib assembly manifest token.
        /// </summary>
        [NotNull, SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string UnitTestLib = "BriviNex.UnitTestLib" +
            ", Version=" + AssemblyProperties.AssemblyVersion +
            ", Culture=neutral" +
            ", PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
}
