using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Runtime.Serialization.Extensions
{
    /// <summary>
    /// Typed getters for <see cref="SerializationInfo"/>, used by the deserialization constructors.
    /// </summary>
    [CLSCompliant(true)]
    public static class SerializationInfoExtension
    {
        /// <summary>
        /// Gets the value stored under the given name, as an object (may be null).
        /// </summary>
        [CanBeNull]
        public static object GetObject([NotNull] this SerializationInfo info, [NotNull] string name)
        {
            return info.GetValue(name, typeof(object));
        }

        /// <summary>
        /// Gets the value stored under the given name, as the given type (may be null).
        /// </summary>
        [CanBeNull]
        public static T GetObject<T>([NotNull] this SerializationInfo info, [NotNull] string name)
        {
            return (T)info.GetValue(name, typeof(T));
        }

        /// <summary>
        /// Gets the value stored under the given name, as the given type; a null value is a bad stream.
        /// </summary>
        [NotNull]
        public static T GetObjectNotNull<T>([NotNull] this SerializationInfo info, [NotNull] string name)
        {
            object value = info.GetValue(name, typeof(T));
            if (value == null)
                throw new SerializationException(string.Format("The serialized value \"{0}\" is null.", name));
            return (T)value;
        }

        /// <summary>
        /// Gets the string stored under the given name; a null value is a bad stream.
        /// </summary>
        [NotNull]
        public static string GetStringNotNull([NotNull] this SerializationInfo info, [NotNull] string name)
        {
            return GetObjectNotNull<string>(info, name);
        }
    } // SerializationInfoExtension
}
