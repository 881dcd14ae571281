namespace BriviNex.EasyOpc.LiveBinding
{
    /// <summary>
    /// The <c>BriviNex.EasyOpc.LiveBinding</c> namespace contains helper types to simplify implementation of live binding
    /// subscriptions (monitored items) in OPC DA clients.
    /// </summary>
    /// <remarks>
    /// This is part of EasyOPC.NET, which is an object-oriented, component-oriented, easy-to-use .NET interface to
    /// OPC (Data Access, Alarms and Events) servers.
    /// </remarks>
    internal class NamespaceDoc
    {
    }
}
