/*
 * Supplies the EasyOpc assemblies that toolbox items register as dependencies: Common gives
 * EasyOpcClassic and Forms gives EasyOpcForms. CommonToolboxItem adds Common, and FormsToolboxItem
 * adds both, each after the matching BaseLib list.
 */
using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Toolbox;
using BriviNex.EasyOpc.Toolbox;

namespace BriviNex.EasyOpc.Toolbox
{
    /// <summary>
    /// Contains methods to retrieve dependent assemblies.
    /// </summary>
    public static class Dependencies
    {
        /// <summary>
        /// Enumerates dependent assemblies.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Common
        {
            get
            {
                // Each read builds a new one-element array, so callers never share an instance.
                // AssemblyNames resolves to the EasyOpc class through the enclosing namespace,
                // ahead of the imported BaseLib one.
                return new AssemblyName[]
                {
                    new AssemblyName(AssemblyNames.EasyOpcClassic)
                };
            }
        }

        /// <summary>
        /// Enumerates dependent assemblies.
        /// </summary>
        [NotNull]
        public static IEnumerable<AssemblyName> Forms
        {
            get
            {
                return new AssemblyName[]
                {
                    new AssemblyName(AssemblyNames.EasyOpcForms)
                };
            }
        }
    }
}
