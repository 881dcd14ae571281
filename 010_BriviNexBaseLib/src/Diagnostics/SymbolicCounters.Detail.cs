using System.Globalization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics
{
    // Counters kept apart by a detail (such as a status code) under one name.
    public partial class SymbolicCounters
    {
        /// <summary>
        /// Adds one to the counter of the given name and detail (a new counter starts at 0).
        /// </summary>
        /// <returns>The new value of the counter.</returns>
        public int Increment([NotNull] string name, [CanBeNull] object detail)
        {
            return Increment(string.Format(CultureInfo.InvariantCulture, "{0}({1})", name, detail));
        }
    } // SymbolicCounters
}
