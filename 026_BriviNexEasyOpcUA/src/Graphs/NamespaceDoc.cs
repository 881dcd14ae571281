// Documentation part of namespace declaration.
namespace BriviNex.EasyOpc.UA.Graphs
{
    /// <exclude/>
    internal class NamespaceDoc
    {
    }
}
