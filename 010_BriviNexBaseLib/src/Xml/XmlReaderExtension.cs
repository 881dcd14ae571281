using System;
using System.Xml;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Xml
{
    /// <summary>
    /// Extension methods for <see cref="XmlReader"/>, reading what <see cref="XmlWriterExtension"/> writes.
    /// </summary>
    [CLSCompliant(true)]
    public static class XmlReaderExtension
    {
        /// <summary>
        /// Reads an element whose content is the name(s) of an enumeration value.
        /// </summary>
        public static T ReadElementContentAsEnum<T>([NotNull] this XmlReader reader, [NotNull] string localName, [CanBeNull] string ns)
            where T : struct
        {
            string content = reader.ReadElementContentAsString(localName, ns ?? "");
            return (T) Enum.Parse(typeof(T), content);
        }

        /// <summary>
        /// Reads an object from an element of the given name, with the <see cref="XmlSerializer"/>.
        /// </summary>
        /// <exception cref="XmlException">The element gives no object.</exception>
        [NotNull]
        public static T DeserializeNotNull<T>([NotNull] this XmlReader reader, [NotNull] string localName, [CanBeNull] string ns)
            where T : class
        {
            var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(localName) { Namespace = ns });
            if (!(serializer.Deserialize(reader) is T result))
                throw new XmlException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "The element \"{0}\" does not hold an object of type {1}.", localName, typeof(T)));
            return result;
        }

        /// <summary>
        /// Reads an object from an element named by its type (its <see cref="XmlRootAttribute"/>, or the type name).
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
    } // XmlReaderExtension
}
