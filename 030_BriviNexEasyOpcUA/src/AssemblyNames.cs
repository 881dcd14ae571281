using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains strings used by CLR and COM as outside identification of an assembly.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUA = "BriviNex.EasyOpcUA, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUADesign = "BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAExtensions = "BriviNex.EasyOpcUAExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAFactory = "BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAInternal = "BriviNex.EasyOpcUAInternal, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAForms = "BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Assembly name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
