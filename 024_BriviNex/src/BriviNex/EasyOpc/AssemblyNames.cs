/*
 * Holds the full display names (simple name, version, neutral culture and public key token) of the
 * EasyOpcClassic product's assemblies. Dependencies wraps several of them in AssemblyName objects,
 * which the toolbox item constructors register as dependent assemblies. Because these are const,
 * their text is compiled into each caller, so a version change takes effect only after callers are
 * rebuilt.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

#pragma warning disable 1591  // Reason: self-describing constant

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Contains names of assemblies that form the %BriviNex.EasyOpcClassic product.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic",
        Justification = "Interior class used for namespace documentation anchoring.")]
    static class AssemblyNames
    {
        /// <summary>
        /// Paired with EasyOpcClassicInternal in Dependencies.Common, which every toolbox item
        /// constructor shown here adds.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassic = "BriviNex.EasyOpcClassic, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicDesign = "BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Reached through Dependencies.Extensions, which ExtensionsToolboxItem and
        /// FormsToolboxItem add, and so do the classes derived from ExtensionsToolboxItem.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicExtensions = "BriviNex.EasyOpcClassicExtensions, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicFactory = "BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Reached only through Dependencies.Forms, which only FormsToolboxItem adds.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicForms = "BriviNex.EasyOpcClassicForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicInternal = "BriviNex.EasyOpcClassicInternal, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// Unlike the other names, this simple name has an App_Web_ prefix and a platform suffix,
        /// so it cannot be built from the field name.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_amd64 = "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicRaw_x86 = "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        [NotNull]
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        public const string EasyOpcClassicToolbox = "BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
