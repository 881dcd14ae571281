using System;
using System.Xml;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Xml
{
    /// <summary>
    /// <see cref="XmlSerializer"/> reading and writing of an object as an element named by its type
    /// (its <see cref="XmlRootAttribute"/>, or the type name).
    /// </summary>
    [CLSCompliant(true)]
    public static class XmlSerializationExtension
    {
        /// <summary>
        /// Writes an object as an element named by its type.
        /// </summary>
        public static void Serialize<T>([NotNull] this XmlWriter writer, [CanBeNull] T value)
        {
            new XmlSerializer(typeof(T)).Serialize(writer, value);
        }

        /// <summary>
        /// Reads an object from an element named by its type.
        /// </summary>
        /// <exception cref="XmlException">The element gives no object.</exception>
        [NotNull]
        public static T DeserializeNotNull<T>([NotNull] this XmlReader reader)
            where T : class
        {
            if (!(new XmlSerializer(typeof(T)).Deserialize(reader) is T result))
                throw new XmlException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "The element does not hold an object of type {0}.", typeof(T)));
            return result;
        }
    } // XmlSerializationExtension
}
