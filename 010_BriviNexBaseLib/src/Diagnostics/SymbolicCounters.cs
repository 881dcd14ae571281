using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics
{
    /// <summary>
    /// Counters of named events, for diagnostics. Thread-safe.
    /// </summary>
    [CLSCompliant(true)]
    public partial class SymbolicCounters
    {
        /// <summary>
        /// Adds one to the counter of the given name (a new counter starts at 0).
        /// </summary>
        /// <returns>The new value of the counter.</returns>
        public int Increment([NotNull] string name)
        {
            lock (_counters)
            {
                _counters.TryGetValue(name, out int count);
                count++;
                _counters[name] = count;
                return count;
            }
        }

        [NotNull]
        private readonly Dictionary<string, int> _counters = new Dictionary<string, int>();
    } // SymbolicCounters
}
