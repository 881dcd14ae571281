using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BriviNex.BaseLib.Collections.Specialized
{
    /// <summary>
    /// A dictionary of objects keyed by strings.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public class StringObjectDictionary : Dictionary<string, object>
    {
        /// <summary>
        /// Initializes an empty dictionary.
        /// </summary>
        public StringObjectDictionary()
        {
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected StringObjectDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    } // StringObjectDictionary
}
