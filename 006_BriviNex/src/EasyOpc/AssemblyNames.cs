/*
 * Holds the strong names of the EasyOpc assemblies as constants in AssemblyName text form. The
 * toolbox Dependencies classes turn EasyOpcClassic, EasyOpcUA and EasyOpcForms into AssemblyName
 * objects. Version and token are literal in each string, so they must be kept equal to
 * AssemblyProperties by hand.
 */
using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Strong names of assemblies.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    internal static class AssemblyNames
    {
        public const string EasyOpcClassic =
            "BriviNex.EasyOpcClassic, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        /// <summary>
        /// The two raw entries differ only in their amd64 or x86 suffix, and both have an App_Web_
        /// prefix on the simple name.
        /// </summary>
        public const string EasyOpcClassicRaw_amd64 =
            "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string EasyOpcClassicRaw_x86 =
            "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string EasyOpcVSDesign =
            "BriviNex.EasyOpcVSDesign, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string EasyOpcFactory =
            "BriviNex.EasyOpcFactory, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string EasyOpcForms =
            "BriviNex.EasyOpcForms, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string EasyOpcVSToolbox =
            "BriviNex.EasyOpcVSToolbox, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";

        public const string EasyOpcUA =
            "BriviNex.EasyOpcUA, Version=5.53.405.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
