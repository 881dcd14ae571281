namespace BriviNex.BaseLib.OperationModel.Generic
{
    /// <summary>
    /// This namespace provides classes that help to implement operations defined by the
    /// <see cref="BriviNex.BaseLib.OperationModel"/> namespace.
    /// </summary>
    class NamespaceDoc
    {
    }
}
