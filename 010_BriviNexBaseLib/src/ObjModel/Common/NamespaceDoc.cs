namespace BriviNex.BaseLib.ObjModel.Common
{
    /// <summary>
    /// Contains common classes of the object model.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class NamespaceDoc
    {
    }
}
