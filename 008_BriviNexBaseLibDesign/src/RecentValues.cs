using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// Serves as a container of *recent values*, which are values that are used or usable, possibly in more than one design-time editor.
    /// </summary>
    public static class RecentValues
    {
        // --- COMPUTER NAME ---

        /// <summary>
        /// Gets or sets the recent computer name.
        /// </summary>
        /// <value>
        /// The recent computer name.
        /// </value>
        [CanBeNull]
        public static string ComputerName { get; set; }
    }
}
