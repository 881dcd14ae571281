using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.Specialized
{
    /// <summary>
    /// A set of GUIDs.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class GuidSet : HashSet<Guid>
    {
        /// <summary>
        /// Initializes the set with the distinct GUIDs of the sequence.
        /// </summary>
        public GuidSet([NotNull] IEnumerable<Guid> collection) : base(collection)
        {
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected GuidSet(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    } // GuidSet
}
