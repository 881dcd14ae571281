using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// For each event category ID, the set of attribute IDs to be returned with the events of that category.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class AEAttributeSetDictionary : Dictionary<long, long[]>
    {
        /// <summary>Default constructor.</summary>
        public AEAttributeSetDictionary()
        {
        }

        /// <summary>Deserialization constructor.</summary>
        protected AEAttributeSetDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as AEAttributeSetDictionary;
            return (other != null) && (other.Count == Count) &&
                this.All(pair => other.ContainsKey(pair.Key) && other[pair.Key].SequenceEqual(pair.Value));
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return Count;
        }
    } // AEAttributeSetDictionary

    /// <summary>
    /// Values of event attributes, keyed by attribute ID.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class AEAttributeValueDictionary : Dictionary<long, object>
    {
        /// <summary>Default constructor.</summary>
        public AEAttributeValueDictionary()
        {
        }

        /// <summary>Deserialization constructor.</summary>
        protected AEAttributeValueDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as AEAttributeValueDictionary;
            return (other != null) && (other.Count == Count) &&
                this.All(pair => other.ContainsKey(pair.Key) && Equals(other[pair.Key], pair.Value));
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return Count;
        }
    } // AEAttributeValueDictionary
}
