/*
 * Appends assembly names to a toolbox item's DependentAssemblies by building a larger array and
 * assigning it through the setter. Existing entries keep their order, and duplicates are not
 * removed.
 */
namespace BriviNex.BaseLib.Design.Extensions {
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
/// <summary>Extension methods to <c>ToolboxItem</c></summary>
public static class ToolboxItemExtension {
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public static void AddDependentAssemblies([NotNull] this ToolboxItem toolboxItem, [NotNull] IEnumerable<AssemblyName> assembliesToAdd) {
Contract.Requires<ArgumentNullException>(toolboxItem != null);
Contract.Requires<ArgumentNullException>(assembliesToAdd != null);
// assembliesToAdd is enumerated twice, here and in the loop, so it must yield the same items each
// time; with 2 existing names and 1 added, the array has length 3 and the new name lands at index
// 2.
int assemblyCount = assembliesToAdd.Count();
AssemblyName[] dependentAssemblies = new AssemblyName[toolboxItem.DependentAssemblies.Length + assemblyCount];
for (int i = 0; i < toolboxItem.DependentAssemblies.Length; i++)
dependentAssemblies[i] = toolboxItem.DependentAssemblies[i];
int j = toolboxItem.DependentAssemblies.Length;
foreach (AssemblyName assembly in assembliesToAdd) {
dependentAssemblies[j++] = assembly;
}
toolboxItem.DependentAssemblies = dependentAssemblies;
}
}
} // namespace BriviNex.BaseLib.Design.Extensions
