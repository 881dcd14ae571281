using System;
using System.Drawing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// The standard factors by which the initial size of a dialog is multiplied.
    /// </summary>
    public static class SizeFactors
    {
        public static SizeF Normal => new SizeF(1f, 1f);

        public static SizeF Large => new SizeF(1.5f, 1.5f);

        public static SizeF ExtraLarge => new SizeF(2f, 2f);

        /// <summary>The factors above by their names.</summary>
        [NotNull]
        public static PropertyNamedValues NamedValues => _namedValues ?? (_namedValues = new PropertyNamedValues(typeof(SizeFactors)));

        /// <summary>Finds the factor of the given name (case-insensitive).</summary>
        public static bool Find([CanBeNull] string name, out SizeF sizeFactor)
        {
            sizeFactor = Normal;
            if (string.IsNullOrEmpty(name))
                return false;
            var property = typeof(SizeFactors).GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            if (property == null || property.PropertyType != typeof(SizeF))
                return false;
            sizeFactor = (SizeF)property.GetValue(null, null);
            return true;
        } // Find

        /// <summary>The name of the given factor, or null if it is none of the standard factors.</summary>
        [CanBeNull]
        public static string FindName(SizeF sizeFactor)
        {
            foreach (var property in typeof(SizeFactors).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (property.PropertyType == typeof(SizeF) && ((SizeF)property.GetValue(null, null)) == sizeFactor)
                    return property.Name;
            return null;
        } // FindName

        [CanBeNull] private static PropertyNamedValues _namedValues;
    } // SizeFactors
} // BriviNex.BaseLib.Forms
