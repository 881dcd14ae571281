using SR = System.Reflection;
using SRCS = System.Runtime.CompilerServices;
using SRIS = System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

[assembly: SR.AssemblyTitle("OPC Reactive Extensions (Rx/OPC) for OPC Data Access (OPC-DA)")]
[assembly: System.CLSCompliant(true)]
[assembly: SRIS.ComVisible(false)]
[assembly: SuppressMessage("Microsoft.Design", "CA1014:MarkAssembliesWithClsCompliant", Justification = "The library uses entities through its inheritance from other CLS-compliant code, therefore the assembly is CLS-compliant.")]

/// <summary> 
/// Auto-generated private class.
/// </summary>
internal static class AssemblyProperties
{
    /// <summary> 
    /// Auto-generated assembly version string.
    /// </summary>
    public const string AssemblyVersion = "5.23.493.1";

    /// <summary> 
    /// Auto-generated assembly file version string.
    /// </summary>
    public const string AssemblyFileVersion = "5.23.493.1";
}
