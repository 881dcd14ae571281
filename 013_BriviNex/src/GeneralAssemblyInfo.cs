#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

using JetBrains.Annotations;


#endregion

#region Assembly attributes

[module: SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
[module: SuppressMessage("Microsoft.Design", "CA1014:MarkAssembliesWithClsCompliant",
    Justification = "Not CLS-Compliant.")]
[module: SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes",
    Justification = "Namespaces are designed to be split into several parts.")]
[module: SuppressMessage("BriviNex.Contracts", "CX5600:LibrariesHaveContracts")]
[module: SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Scope="namespace", Target="BriviNex.BaseLib")]
[module: SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic", Scope="class", Target="BriviNex.BaseLib.Collections.GeneratedArrayExtensions", Justification = "Generated classes.")]
[module: SuppressMessage("BriviNex.Documentation", "CX5302:NamespaceDocClassForNonPublic", Scope="class", Target="BriviNex.BaseLib.Collections.GeneratedEnumerableExtensions", Justification = "Generated classes.")]
[module: SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Scope="type", Target="BriviNex.BaseLib.Collections.WaitOrTimeoutApi", Justification="Doesn't like the word API at all.")]
[module: SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Scope="namespace", Target="BriviNex.BaseLib.Collections.Adapters.ObservableCollectionAdapter", Justification="Good as is, for better autocompletion.")]
[module: SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Scope="namespace", Target="BriviNex.BaseLib.Collections.Adapters.BindingListAdapter", Justification="Good as is, for better autocompletion.")]

[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Example Software Ltd.")]
[assembly: AssemblyProduct("OPC .NET Toolbox")]
[assembly: AssemblyCopyright("Copyright © Example Software Ltd. 2023.")]
[assembly: AssemblyTrademark("OPC .NET Toolbox is a trademark of Example Software Ltd.")]

[assembly: NeutralResourcesLanguage("en-GB")]
[assembly: ComVisible(false)]
[assembly: CLSCompliant(false)]

#endregion
