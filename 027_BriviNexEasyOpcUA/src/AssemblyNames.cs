/*
 * Gathers the fully qualified display names of the EasyOpcUA family of assemblies as string
 * constants, each giving simple name, version, culture and public key token in one string. Being
 * const, each value is copied into referencing code at compile time, so a changed version here
 * takes effect elsewhere only after those callers are rebuilt.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The class is static and holds no state; every member is a literal, so reading one needs no
    /// initialization order.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// All names share one version and token, and a load by name resolves only if every part
        /// matches the built assembly.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUA = "BriviNex.EasyOpcUA, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUADesign = "BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAExtensions = "BriviNex.EasyOpcUAExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAFactory = "BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAInternal = "BriviNex.EasyOpcUAInternal, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAForms = "BriviNex.EasyOpcUAForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
