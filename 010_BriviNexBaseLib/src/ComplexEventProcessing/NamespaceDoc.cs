#region Using directives

using System.Runtime.CompilerServices;

using JetBrains.Annotations;
#endregion

namespace BriviNex.BaseLib.ComplexEventProcessing
{
/// Ignore Spelling: cep
/// <summary>
/// Providing capabilities for complex event processing (CEP).
/// </summary>
internal class NamespaceDoc
{
}
}
