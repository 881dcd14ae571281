using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Reflection.Extensions
{
    /// <summary>
    /// The descriptive attributes of an assembly.
    /// </summary>
    public static class AssemblyExtension
    {
        /// <summary>The title of the assembly, or null if it has none.</summary>
        [CanBeNull]
        public static string GetAssemblyTitle([NotNull] this Assembly assembly)
        {
            var attribute = (AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            return attribute?.Title;
        }

        /// <summary>The product of the assembly, or null if it has none.</summary>
        [CanBeNull]
        public static string GetAssemblyProduct([NotNull] this Assembly assembly)
        {
            var attribute = (AssemblyProductAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            return attribute?.Product;
        }
    } // AssemblyExtension
}
