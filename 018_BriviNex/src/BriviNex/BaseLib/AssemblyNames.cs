using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Fully-qualified assembly names.
    /// </summary>
    static class AssemblyNames
    {
        /// <summary>
        /// BriviNex.BaseLib assembly name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLib =
            "BriviNex.BaseLib, Version=5.23.493.1, Culture=neutral," +
            " PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// BriviNex.BaseLibDesign assembly name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibDesign =
            "BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral," +
            " PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// BriviNex.BaseLibExtensions assembly name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibExtensions =
            "BriviNex.BaseLibExtensions, Version=5.23.493.1, Culture=neutral," +
            " PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// BriviNex.BaseLibFactory assembly name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibFactory =
            "BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral," +
            " PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// BriviNex.BaseLibForms assembly name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibForms =
            "BriviNex.BaseLibForms, Version=5.23.493.1, Culture=neutral," +
            " PublicKeyToken=" + PublicKeyTokens.BriviNex2004;

        /// <summary>
        /// BriviNex.UnitTestLib assembly name.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string UnitTestLib =
            "BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral," +
            " PublicKeyToken=" + PublicKeyTokens.BriviNex2004;
    }
}
