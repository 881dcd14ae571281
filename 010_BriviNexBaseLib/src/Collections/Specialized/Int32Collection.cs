using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Specialized
{
    /// <summary>
    /// A collection of 32-bit integers (as COM clients pass IDs).
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class Int32Collection : Collection<int>
    {
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public Int32Collection()
        {
        }

        /// <summary>
        /// Initializes the collection with a copy of the given integers.
        /// </summary>
        public Int32Collection([NotNull] IEnumerable<int> collection)
            : base(new List<int>(collection))
        {
        }
    } // Int32Collection
}
