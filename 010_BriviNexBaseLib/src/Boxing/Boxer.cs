using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Boxing
{
    /// <summary>
    /// Base of the boxers, which make files (from manifest resources) visible to the process at expected locations
    /// while boxing is on. Boxing runs over the BoxedApp SDK, a native library that this build does not include
    /// (see the csproj); so <see cref="Box"/> reports that boxing is not available, and nothing is boxed.
    /// </summary>
    public class Boxer
    {
        /// <summary>Whether boxing is on.</summary>
        public bool IsBoxing { get; private set; }

        /// <summary>
        /// Turns boxing on.
        /// </summary>
        /// <returns>The error, or null.</returns>
        [CanBeNull]
        public virtual Exception Box()
        {
            return NotAvailable();
        }

        /// <summary>
        /// Turns boxing off.
        /// </summary>
        public virtual void Unbox()
        {
            IsBoxing = false;
        }

        /// <summary>
        /// Makes the manifest resource of the assembly visible as a file at the first of the possible locations.
        /// </summary>
        /// <returns>The error, or null.</returns>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        protected Exception CreateFileFromManifestResource([NotNull] IEnumerable<string> possibleLocations,
            [NotNull] Assembly assembly, [NotNull] string resourceName, bool weakBoxing, int executionBitness,
            [CanBeNull] out string actualPath)
        {
            actualPath = null;
            if (assembly.GetManifestResourceInfo(resourceName) == null)
                return new System.Resources.MissingManifestResourceException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "The manifest resource \"{0}\" is not present.", resourceName));
            return NotAvailable();
        }

        [NotNull]
        private static Exception NotAvailable()
        {
            return new NotSupportedException("Boxing is not available: the BoxedApp SDK is not part of this build.");
        }
    } // Boxer
}
