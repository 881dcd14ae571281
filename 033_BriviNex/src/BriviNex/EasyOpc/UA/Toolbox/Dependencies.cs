using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolbox
{
    /// <summary>
    /// Toolbox item assembly dependency lists.
    /// </summary>
    public static class Dependencies
    {
        /// <summary>
        /// Dependencies for items from <c>EasyOPC UA</c> product.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Common
        {
            // Builds a new array on every get, so a caller that changes the result cannot affect
            // any other toolbox item.
            get
            {
                // Both assemblies are required by every EasyOPC UA component; the internal
                // assembly is listed together with the public one.
                return new[]
                {
                    new AssemblyName(AssemblyNames.EasyOpcUA),
                    new AssemblyName(AssemblyNames.EasyOpcUAInternal),
                };
            }
        }

        /// <summary>
        /// Dependencies for items from <c>EasyOPC UA Extensions</c> product.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Extensions
        {
            // This covers only the Extensions assembly itself; items also add Common, so that list
            // is not repeated here.
            get
            {
                return new[]
                {
                    new AssemblyName(AssemblyNames.EasyOpcUAExtensions),
                };
            }
        }

        /// <summary>
        /// Dependencies for items from <c>EasyOPC UA Forms</c> product.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Forms
        {
            // This covers only the Forms assembly; FormsToolboxItem adds the Common and Extensions
            // lists as well.
            get
            {
                return new[]
                {
                    new AssemblyName(AssemblyNames.EasyOpcUAForms),
                };
            }
        }
    }
}
