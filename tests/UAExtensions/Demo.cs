using BriviNex.EasyOpc.UA;

namespace BriviNex.Tests.UAExtensions
{
    // The stand-in server's address space (stubs/Opc.Ua/Server/SimulatedNodes.cs).
    internal static class Demo
    {
        public const string Url = "opc.tcp://localhost:4840";
        public const string ReadOnlyInt32Id = "nsu=http://test.org/UA/Demo/;s=Demo.Static.ReadOnlyInt32";

        public static readonly UAEndpointDescriptor Endpoint = new UAEndpointDescriptor(Url);
        public static readonly UANodeDescriptor ReadOnlyInt32 = new UANodeDescriptor(ReadOnlyInt32Id); // holds 12345

        public static UANodeDescriptor Node(string name)
        {
            return new UANodeDescriptor("nsu=http://test.org/UA/Demo/;s=Demo." + name);
        }
    }
}
