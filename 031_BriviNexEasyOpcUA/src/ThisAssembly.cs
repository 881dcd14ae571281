using BriviNex.BaseLib;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Version and key parts of the assembly names that attribute strings of this assembly give.
    /// </summary>
    internal static class ThisAssembly
    {
        public const string AssemblyVersion = "5.35.1173.1";

        public const string AssemblyKeyPublicToken = PublicKeyTokens.BriviNex2004;

        public const string BaseLibDesignProjectName = "BriviNex.BaseLibDesign";

        public const string BaseLibDesignVersion = AssemblyVersion;

        public const string SystemDesignPublicKeyToken = "b03f5f7f11d50a3a";
    } // ThisAssembly


    /// <summary>
    /// Version and key of the assemblies of the solution, as they follow the simple name in an assembly-qualified name.
    /// </summary>
    internal static class SolutionInfo
    {
        public const string FullVersionAndToken = "Version=" + ThisAssembly.AssemblyVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken;
    } // SolutionInfo
} // BriviNex.EasyOpc.UA
