using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Specialized
{
    /// <summary>
    /// A collection of strings.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class StringCollection : Collection<string>
    {
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public StringCollection()
        {
        }

        /// <summary>
        /// Initializes the collection with a copy of the given strings.
        /// </summary>
        public StringCollection([NotNull] IEnumerable<string> collection)
            : base(new List<string>(collection))
        {
        }
    } // StringCollection
}
