namespace BriviNex.BaseLib.ComponentModel.Utilities
{
/// <summary>
/// Utility classes for components.
/// </summary>
internal class NamespaceDoc
{
}
}
