using System;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Presentation.Design.Utilities
{
    /// <summary>
    /// Matches assembly names where the expected name may be a simple name or a full display name.
    /// </summary>
    internal static class AssemblyUtilitiesR
    {
        public static bool IsSuitableAssembly(
            // ReSharper disable CommentTypo
            [CanBeNull] string assemblyFullName,
            // ReSharper restore CommentTypo
            [CanBeNull] string verifiedAssemblyFullName)
        {
            // Report false if one of the two is null or empty
            if (string.IsNullOrEmpty(assemblyFullName))
                return false;
            // An empty expected name could otherwise match any assembly by prefix.
            if (string.IsNullOrEmpty(verifiedAssemblyFullName))
                return false;

            // If the verified assembly full name includes more than the simple name,
            // just do a full comparison.
            if (verifiedAssemblyFullName.Contains(","))
                return string.Equals(assemblyFullName, verifiedAssemblyFullName, StringComparison.OrdinalIgnoreCase);

            // Verified assembly full name apparently doesn't have a version.
            // Add a final comma and do a comparison with an added final comma.
            return (assemblyFullName + ",").StartsWith(verifiedAssemblyFullName + ",", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A null AssemblyName never matches.
        /// </summary>
        public static bool IsSuitableAssembly([CanBeNull] AssemblyName assemblyName, [CanBeNull] string verifiedAssemblyFullName)
        {
            if (assemblyName is null)
                return false;

            return IsSuitableAssembly(assemblyName.FullName, verifiedAssemblyFullName);
        }

        /// <summary>
        /// A null expected name never matches, the same as a null or empty string does.
        /// </summary>
        public static bool IsSuitableAssembly([CanBeNull] AssemblyName assemblyName, [CanBeNull] AssemblyName verifiedAsssemblyName)
        {
            if (verifiedAsssemblyName is null)
                return false;

            return IsSuitableAssembly(assemblyName, verifiedAsssemblyName.FullName);
        }

        /// <summary>
        /// Prefers an assembly already in the current AppDomain, so one that is loaded is not
        /// loaded a second time. Any exception ends in null.
        /// </summary>
        [CanBeNull]
        internal static Assembly GetAssemblyLoadedFrom([CanBeNull] string assemblyLocation, [CanBeNull] string fullName)
        {
            try
            {
                // Look for an already loaded assembly with a suitable name first.
                Assembly assembly = null;
                // Without a name, only the location is used.
                if (fullName != null)
                    assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault((asm) => IsSuitableAssembly(asm?.FullName, fullName));

                if (assembly != null)
                    return assembly;

                // Otherwise, load the assembly from the given location.
                if (assemblyLocation is not null)
                    return Assembly.LoadFrom(assemblyLocation);
            }
            catch
            {
                // Whatever the reason, assembly could not be loaded.
            }

            // Reached when neither a name match nor a location is given, or when loading threw.
            return null;
        }
    }
}
