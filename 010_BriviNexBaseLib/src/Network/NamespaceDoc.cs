namespace BriviNex.BaseLib.Network
{
    // ReSharper disable once ClassNeverInstantiated.Global
    class NamespaceDoc
    {
    }
}
