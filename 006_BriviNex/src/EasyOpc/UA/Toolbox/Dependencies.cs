/*
 * Supplies the assemblies that the UA toolbox items register as dependencies: Common gives
 * EasyOpcUA, and Forms gives the same EasyOpcForms assembly as the classic list.
 */
using System.Collections.Generic;
using System.Reflection;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Toolbox;
using BriviNex.EasyOpc.UA.Toolbox;

namespace BriviNex.EasyOpc.UA.Toolbox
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
                // AssemblyNames resolves to BriviNex.EasyOpc.AssemblyNames through the enclosing
                // namespace, not to the BaseLib class imported by using.
                return new AssemblyName[]
                {
                    new AssemblyName(AssemblyNames.EasyOpcUA)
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
