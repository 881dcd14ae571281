using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Specialized
{
    /// <summary>
    /// A set of strings.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class StringSet : HashSet<string>
    {
        /// <summary>
        /// Initializes an empty set.
        /// </summary>
        public StringSet()
        {
        }

        /// <summary>
        /// Initializes the set with the distinct strings of the sequence.
        /// </summary>
        public StringSet([NotNull] IEnumerable<string> collection) : base(collection)
        {
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected StringSet(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    } // StringSet
}
