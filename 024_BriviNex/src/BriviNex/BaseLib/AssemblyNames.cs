using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Contains names of assemblies that form the %BriviNex.BaseLib product.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    static class AssemblyNames
    {
        /// <summary>
        /// The assembly name of the %BriviNex.BaseLib assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLib = "BriviNex.BaseLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The assembly name of the %BriviNex.BaseLibDesign assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibDesign = "BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The assembly name of the %BriviNex.BaseLibExtensions assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibExtensions = "BriviNex.BaseLibExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The assembly name of the %BriviNex.BaseLibFactory assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibFactory = "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The assembly name of the %BriviNex.BaseLibForms assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibForms = "BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The assembly name of the %BriviNex.BaseLibToolbox assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibToolbox = "BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The assembly name of the %BriviNex.UnitTestLib assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string UnitTestLib = "BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
