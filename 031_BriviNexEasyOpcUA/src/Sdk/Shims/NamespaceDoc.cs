namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    /// <summary>
    /// Namespace of OPC UA SDK shim classes.
    /// </summary>
    /// <preliminary/>
    internal class NamespaceDoc
    {
    }
}
