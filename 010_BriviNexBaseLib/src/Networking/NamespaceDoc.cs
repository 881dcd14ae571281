namespace BriviNex.BaseLib.Networking
{
    /// <summary>
    /// <see cref="BriviNex.BaseLib.Networking"/> namespace provides platform-independent facilities related to networking.
    /// </summary>
    class NamespaceDoc
    {
    }
}
