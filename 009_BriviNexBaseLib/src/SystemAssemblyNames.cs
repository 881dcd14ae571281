using JetBrains.Annotations;

#pragma warning disable 1591
namespace BriviNex.BaseLib
{
    // This type is intentionally internal.
    // If it were public, there would be a risk that a third-party type with the same name would be identified as this type.
    /// <summary>
    /// Full names of various system assemblies.
    /// </summary>
    internal static class SystemAssemblyNames
    {
        /// <summary>Assembly name (can be used for example to specify attribute parameters).</summary>
        [NotNull]
        public const string Design = "System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
    }
}
