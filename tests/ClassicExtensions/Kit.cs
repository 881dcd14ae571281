using BriviNex.EasyOpc;

namespace BriviNex.Tests.ClassicExtensions
{
    // The stand-in raw engine's simulated DA server (stubs/EasyOpcRaw/Simulation/SimulatedDAServer.cs).
    internal static class Kit
    {
        public static readonly ServerDescriptor Server = new ServerDescriptor("opcda:BriviNex.KitServer.2");
    }
}
