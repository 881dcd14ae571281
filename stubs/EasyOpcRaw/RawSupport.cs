// Stand-in for the helpers of the native raw engine (part 023: FindEngine, GetException, the
// connection of a server descriptor to a COM server) over the simulated servers of this folder.

using System;
using System.Threading;

using BriviNex.EasyOpc;
using BriviNex.EasyOpc.OperationModel;
using BriviNex.EasyOpcRaw.Simulation;

namespace BriviNex.EasyOpcRaw
{
    internal static class RawSupport
    {
        /// <summary>The exception for a failed HRESULT, carrying the server's error text.</summary>
        public static OpcException GetException(int hr)
        {
            return new OpcException(OpcErrors.GetErrorString(hr), hr);
        }

        /// <summary>Throws for a failed HRESULT.</summary>
        public static void Check(int hr)
        {
            if (hr < 0)
                throw GetException(hr);
        }

        /// <summary>
        /// The server class a descriptor names: its ServerClass, else its ObjectId, which may be
        /// "ProgID/{CLSID}" (the CLSID then wins, as CoCreateInstance would use it).
        /// </summary>
        public static string GetServerClass(ServerDescriptor serverDescriptor)
        {
            string serverClass = serverDescriptor.ServerClass;
            if (string.IsNullOrEmpty(serverClass))
                serverClass = serverDescriptor.ObjectId ?? "";
            int slash = serverClass.IndexOf('/');
            if (slash >= 0)
            {
                string clsidPart = serverClass.Substring(slash + 1);
                serverClass = (clsidPart.Length != 0) ? clsidPart : serverClass.Substring(0, slash);
            }
            return Uri.UnescapeDataString(serverClass);
        }

        public static int ConnectDA(ServerDescriptor serverDescriptor, out SimulatedDAServer server)
        {
            server = null;
            if (serverDescriptor == null)
                return OpcErrors.E_INVALIDARG;
            return SimulatedMachine.ConnectDA(serverDescriptor.MachineName, GetServerClass(serverDescriptor), out server);
        }

        public static int ConnectAE(ServerDescriptor serverDescriptor, out SimulatedAEServer server)
        {
            server = null;
            if (serverDescriptor == null)
                return OpcErrors.E_INVALIDARG;
            return SimulatedMachine.ConnectAE(serverDescriptor.MachineName, GetServerClass(serverDescriptor), out server);
        }

        /// <summary>
        /// Delivers a notification on the given synchronization context (posted), or on the
        /// calling thread when there is none.
        /// </summary>
        public static void Deliver(SynchronizationContext context, Action action)
        {
            if (context == null)
                action();
            else
                context.Post(_ => action(), null);
        }
    }
}
