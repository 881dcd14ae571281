/*
 * Holds full display names for the EasyOpcClassic assemblies as string constants. Assemblies reads
 * the two Raw entries: it picks one by process bitness and parses it with AssemblyName, so only
 * the simple name, for example App_Web_BriviNex.EasyOpcClassicRaw.amd64, reaches Assembly.Load.
 * For those two entries the version, culture and token parts are therefore not matched at load
 * time.
 */
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;


namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Assembly name strings.
    /// </summary>
    [SuppressMessage("BriviNex.Documentation", "CX5301:NamespaceDocClassForPublic")]
    static class AssemblyNames
    {
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassic =                    "BriviNex.EasyOpcClassic, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicDesign =              "BriviNex.EasyOpcClassicDesign, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicExtensions =          "BriviNex.EasyOpcClassicExtensions, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicFactory =             "BriviNex.EasyOpcClassicFactory, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicForms =               "BriviNex.EasyOpcClassicForms, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicInternal =            "BriviNex.EasyOpcClassicInternal, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        /// <summary>
        /// The App_Web_ prefix and the .amd64 suffix belong to the simple name that Assembly.Load
        /// receives, so renaming the built raw assembly requires changing this text as well.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicRaw_amd64 =           "App_Web_BriviNex.EasyOpcClassicRaw.amd64, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
        /// <summary>
        /// Assemblies takes this entry when Environment.Is64BitProcess is false, for example for a
        /// 32-bit process running on a 64-bit operating system.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5103:FieldNotNullInvariant")]
        [NotNull]
        public const string EasyOpcClassicRaw_x86 =             "App_Web_BriviNex.EasyOpcClassicRaw.x86, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }
}
