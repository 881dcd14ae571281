using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Extension methods for any reference.
    /// </summary>
    [CLSCompliant(true)]
    public static class ObjectExtension
    {
        /// <summary>
        /// Returns the value, which must not be null.
        /// </summary>
        /// <exception cref="InvalidOperationException">The value is null.</exception>
        [NotNull]
        public static T AssertNotNull<T>([CanBeNull] this T value) where T : class
        {
            if (value == null)
                throw new InvalidOperationException("A value that must not be null is null.");
            return value;
        }
    } // ObjectExtension
}
