using System;
using System.Xml;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Xml
{
    /// <summary>
    /// Extension methods for <see cref="XmlWriter"/>: elements with typed content, written so that
    /// <see cref="XmlReader"/>'s ReadElementContentAs* methods and <see cref="XmlReaderExtension"/> read them back.
    /// </summary>
    [CLSCompliant(true)]
    public static class XmlWriterExtension
    {
        /// <summary>
        /// Writes an element with an integer content.
        /// </summary>
        public static void WriteElementStringAsInt([NotNull] this XmlWriter writer, [NotNull] string localName, [CanBeNull] string ns, int value)
        {
            writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
        }

        /// <summary>
        /// Writes an element with a long integer content.
        /// </summary>
        public static void WriteElementStringAsLong([NotNull] this XmlWriter writer, [NotNull] string localName, [CanBeNull] string ns, long value)
        {
            writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
        }

        /// <summary>
        /// Writes an element with a Boolean content.
        /// </summary>
        public static void WriteElementStringAsBoolean([NotNull] this XmlWriter writer, [NotNull] string localName, [CanBeNull] string ns, bool value)
        {
            writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
        }

        /// <summary>
        /// Writes an element with a floating-point content.
        /// </summary>
        public static void WriteElementStringAsDouble([NotNull] this XmlWriter writer, [NotNull] string localName, [CanBeNull] string ns, double value)
        {
            writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
        }

        /// <summary>
        /// Writes an element with the name(s) of an enumeration value as its content.
        /// </summary>
        public static void WriteElementStringAsEnum<T>([NotNull] this XmlWriter writer, [NotNull] string localName, [CanBeNull] string ns, T value)
            where T : struct
        {
            writer.WriteElementString(localName, ns, value.ToString());
        }

        /// <summary>
        /// Writes an object as an element of the given name, with the <see cref="XmlSerializer"/>.
        /// </summary>
        public static void Serialize<T>([NotNull] this XmlWriter writer, [NotNull] string localName, [CanBeNull] string ns, [CanBeNull] T value)
        {
            var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(localName) { Namespace = ns });
            serializer.Serialize(writer, value);
        }

        /// <summary>
        /// Writes an object as an element named by its type (its <see cref="XmlRootAttribute"/>, or the type name).
        /// </summary>
        public static void Serialize<T>([NotNull] this XmlWriter writer, [CanBeNull] T value)
        {
            new XmlSerializer(typeof(T)).Serialize(writer, value);
        }
    } // XmlWriterExtension
}
