using System.Reflection;
using JetBrains.Annotations;

[assembly: AssemblyVersion(AssemblyProperties.AssemblyVersion)]
[assembly: AssemblyFileVersion(AssemblyProperties.AssemblyFileVersion)]


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The version part of the strong names of this product's assemblies (see <see cref="AssemblyNames"/>).
    /// </summary>
    internal static class AssemblyVersion
    {
        /// <summary>
        /// Version, culture and public key token, to follow a simple assembly name.
        /// </summary>
        [NotNull]
        public const string PublicKey = "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409";
    }


    /// <summary>
    /// Names of the providers that <see cref="BriviNex.BaseLib.Annotations.DesignableAttribute"/> names.
    /// </summary>
    internal static class DesignableProvider
    {
        /// <summary>
        /// The Visual Studio package of the product (036), which designs the OPC UA components.
        /// </summary>
        [NotNull]
        public const string EasyOpcUAVisualStudioPackageName = "BriviNex.QuickOpcVS.QuickOpcVSPackage";
    }
}
