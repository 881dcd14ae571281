using System;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Argument checks used by this assembly's COM-visible members.
    /// </summary>
    internal static class Requires
    {
        /// <summary>Throws <see cref="ArgumentNullException"/> when the value is null.</summary>
        public static void NotNull([CanBeNull] object value, [NotNull] string parameterName)
        {
            if (value == null) throw new ArgumentNullException(parameterName);
        }
    } // Requires
}
