using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.Forms
{
// ReSharper disable NotNullMemberIsNotInitialized
// ReSharper disable StyleCop.SA1649
// ReSharper disable StyleCop.SA1201
// ReSharper disable ClassNeverInstantiated.Global
// ReSharper disable UnusedMember.Global

/// <summary>
/// An empty class only used to enrich documentation comments of the namespace.
/// </summary>
internal class NamespaceDoc
    {
    }
}
