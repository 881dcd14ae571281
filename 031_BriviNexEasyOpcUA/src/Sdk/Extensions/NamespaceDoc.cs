namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    /// <summary>
    /// Namespace extensions to the third-party UA .NET OPC UA SDK.
    /// </summary>
    /// <preliminary/>
    internal class NamespaceDoc
    {
    }
}
