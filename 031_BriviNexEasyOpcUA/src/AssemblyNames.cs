// Prevent ReSharper warnings
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeThisQualifier
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantCast
// ReSharper disable RedundantUsingDirective
// ReSharper disable UnusedMember.Global
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// This shares its class name with BriviNex.BaseLib.AssemblyNames, so references resolve by the
    /// enclosing namespace. Each string is a full strong name resolved at run time. Its version
    /// must track AssemblyProperties, and its key token must match PublicKeyTokens, or binding
    /// fails when used.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        /// <summary>
        /// NotNull only serves the analyzers; a const literal cannot be null.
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

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcUAToolbox = "BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
