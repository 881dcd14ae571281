#region Using directives

using System.Runtime.CompilerServices;

using JetBrains.Annotations;
#endregion

namespace BriviNex.BaseLib.ComponentModel.Extensions
{
/// <summary>
/// Extension methods for component classes.
/// </summary>
internal class NamespaceDoc
{
}
}
