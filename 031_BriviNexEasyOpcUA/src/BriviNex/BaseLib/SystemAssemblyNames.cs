/*
 * Holds the full strong name of the System.Design assembly at version 2.0.0.0.
 */
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    internal static class SystemAssemblyNames
    {
        [NotNull]
        public const string Design = "System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
    }
}
