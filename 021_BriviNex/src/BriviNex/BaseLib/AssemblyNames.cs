/*
 * Holds full assembly display names for the base library family as string constants, each naming
 * the simple name, version, neutral culture and public key token in the form that AssemblyName
 * parses.
 */
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;


namespace BriviNex.BaseLib
{
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    static class AssemblyNames
    {
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLib =                           "BriviNex.BaseLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        /// <summary>
        /// The token text is the same string as PublicKeyTokens.BriviNex2004 but is repeated
        /// inline, so the two must be kept equal by hand.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibDesign =                     "BriviNex.BaseLibDesign, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibExtensions =                 "BriviNex.BaseLibExtensions, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibFactory =                    "BriviNex.BaseLibFactory, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string BaseLibForms =                      "BriviNex.BaseLibForms, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        /// <summary>
        /// The Tester attributes on the native client classes spell out this same assembly identity
        /// in their own literal, after the tester type name, so they do not follow edits made here.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string UnitTestLib =                       "BriviNex.UnitTestLib, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
