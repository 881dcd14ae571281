#region Using directives

using System.Collections.Generic;
using System.Reflection;

using JetBrains.Annotations;

#endregion

namespace BriviNex.EasyOpc.Design
{
    /// <summary>
    /// Toolbox item dependencies.
    /// </summary>
    public static class Dependencies
    {
        /// <summary>
        /// Gets assembly dependencies typical for all component toolbox items.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Common
        {
            get
            {
                // A new array is returned on every read, so callers may keep or alter the result
                // without affecting later reads.
                return new[]
                {
                    new AssemblyName("BriviNex.EasyOpcClassic, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
                    new AssemblyName("BriviNex.EasyOpcClassicInternal, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
                };
            }
        }

        /// <summary>
        /// Gets assembly dependencies typical for all component toolbox items in the "Extensions" category.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Extensions
        {
            get
            {
                // Only items that use extension components add this set; see the toolbox item
                // constructors.
                return new[]
                {
                    new AssemblyName("BriviNex.EasyOpcClassicExtensions, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
                };
            }
        }

        /// <summary>
        /// Gets assembly dependencies typical for all component toolbox items involving forms.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Forms
        {
            // Only the forms toolbox item adds this set, on top of the common and extensions sets.
            get { return new[] { new AssemblyName("BriviNex.EasyOpcClassicForms, Version=5.34.395.1, Culture=neutral, PublicKeyToken=6faddca41dacb409") }; }
        }
    }
}
