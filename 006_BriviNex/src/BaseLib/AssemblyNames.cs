/*
 * Holds the full strong names of the BaseLib family of assemblies as constants, each in the text
 * form AssemblyName accepts: simple name, version, neutral culture and public key token. Version
 * and token are written out in every string rather than built from AssemblyProperties and
 * PublicKeyTokens, so a version or key change has to be repeated in each constant.
 */
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Strong names of assemblies.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic")]
    internal static class AssemblyNames
    {
        public const string BaseLib =
            "BriviNex.BaseLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string BaseLibVSDesign =
            "BriviNex.BaseLibVSDesign, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The simple name here has a dot before Design, unlike BaseLibVSDesign.
        /// </summary>
        public const string BaseLibPresentationDesign =
            "BriviNex.BaseLibPresentation.Design, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string BaseLibFactory =
            "BriviNex.BaseLibFactory, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string BaseLibForms =
            "BriviNex.BaseLibForms, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string BaseLibPresentation =
            "BriviNex.BaseLibPresentation, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string BaseLibVSToolbox =
            "BriviNex.BaseLibVSToolbox, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string UnitTestLib =
            "BriviNex.UnitTestLib, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
