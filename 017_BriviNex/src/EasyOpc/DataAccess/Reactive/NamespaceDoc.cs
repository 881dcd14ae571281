using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
#region NamespaceDoc

/// <summary>
/// Namespace comments.
/// </summary>
internal class NamespaceDoc
{
}
}
#endregion
