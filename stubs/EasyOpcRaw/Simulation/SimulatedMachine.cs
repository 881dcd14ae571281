// Stand-in for the COM/DCOM layer the native raw engine (part 023) goes through: server
// enumeration (OPCEnum / component categories), CoCreateInstance(Ex) by ProgID or CLSID on a
// machine, and the HRESULTs of OPC and COM failures. Only the local machine exists here; any
// other machine fails as an unreachable DCOM host would. No COM, no network.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BriviNex.EasyOpcRaw.Simulation
{
    /// <summary>
    /// HRESULT values returned by COM and OPC servers.
    /// </summary>
    internal static class OpcErrors
    {
        public const int S_OK = 0;
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        public const int CO_E_CLASSSTRING = unchecked((int)0x800401F3);
        public const int RPC_S_SERVER_UNAVAILABLE = unchecked((int)0x800706BA);
        public const int OPC_E_BADTYPE = unchecked((int)0xC0040004);
        public const int OPC_E_BADRIGHTS = unchecked((int)0xC0040006);
        public const int OPC_E_UNKNOWNITEMID = unchecked((int)0xC0040007);
        public const int OPC_E_INVALIDITEMID = unchecked((int)0xC0040008);
        public const int OPC_E_INVALID_PID = unchecked((int)0xC0040203);

        /// <summary>The server's text for an HRESULT (what IOPCCommon::GetErrorString gives).</summary>
        public static string GetErrorString(int hr)
        {
            switch (hr)
            {
                case E_FAIL: return "Unspecified error.";
                case E_INVALIDARG: return "The parameter is incorrect.";
                case REGDB_E_CLASSNOTREG: return "Class not registered.";
                case CO_E_CLASSSTRING: return "Invalid class string.";
                case RPC_S_SERVER_UNAVAILABLE: return "The RPC server is unavailable.";
                case OPC_E_BADTYPE: return "The server cannot convert the data between the specified format and/or requested data type and the canonical data type.";
                case OPC_E_BADRIGHTS: return "The item's access rights do not allow the operation.";
                case OPC_E_UNKNOWNITEMID: return "The item ID is not defined in the server address space (on add or validate) or no longer exists in the server address space (for read or write).";
                case OPC_E_INVALIDITEMID: return "The item ID doesn't conform to the server's syntax.";
                case OPC_E_INVALID_PID: return "The specified property ID is not valid for the item.";
                default: return string.Format("Error 0x{0:X8}.", hr);
            }
        }
    }


    /// <summary>
    /// The simulated local machine and the OPC servers registered on it.
    /// </summary>
    internal static class SimulatedMachine
    {
        public const string KitServerProgId = "BriviNex.KitServer.2";
        public static readonly Guid KitServerClsid = new Guid("c8a12f17-1e03-401e-b53d-6c654dd576da");
        public const string MatrikonStyleProgId = "Matrikon.OPC.Simulation.1";
        public static readonly Guid MatrikonStyleClsid = new Guid("3f1c5a20-6b7d-4e2a-9d41-0c5e7f2a8b90");
        public const string KitEventServerProgId = "BriviNex.KitEventServer.2";
        public static readonly Guid KitEventServerClsid = new Guid("7ae3b5c0-1d69-4f4e-9c3c-2f0c9d3b7a11");

        private static readonly object Sync = new object();
        private static readonly Dictionary<Guid, SimulatedDAServer> DAServers = new Dictionary<Guid, SimulatedDAServer>();
        private static SimulatedAEServer _aeServer;

        /// <summary>One registered server: ProgID, CLSID, description, vendor and whether it is DA or AE.</summary>
        public sealed class Registration
        {
            public string ProgId;
            public Guid Clsid;
            public string Description;
            public string Vendor;
            public bool IsAE;
        }

        public static readonly Registration[] Registrations =
        {
            new Registration { ProgId = KitServerProgId, Clsid = KitServerClsid, Vendor = "BriviNex",
                Description = "BriviNex Simulation OPC Server (stand-in)" },
            new Registration { ProgId = MatrikonStyleProgId, Clsid = MatrikonStyleClsid, Vendor = "Simulation",
                Description = "Simulation OPC Server (stand-in)" },
            new Registration { ProgId = KitEventServerProgId, Clsid = KitEventServerClsid, Vendor = "BriviNex",
                Description = "BriviNex Simulation OPC Event Server (stand-in)", IsAE = true },
        };

        /// <summary>Whether a machine name denotes this machine; other machines cannot be reached.</summary>
        public static int CheckMachine(string machineName)
        {
            if (string.IsNullOrEmpty(machineName))
                return OpcErrors.S_OK;
            string name = machineName.Trim().TrimStart('\\');
            if (name == "." || string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return OpcErrors.S_OK;
            IPAddress address;
            if (IPAddress.TryParse(name, out address) && IPAddress.IsLoopback(address))
                return OpcErrors.S_OK;
            return OpcErrors.RPC_S_SERVER_UNAVAILABLE;
        }

        /// <summary>Resolves a server class (ProgID, "{CLSID}" or CLSID) as CLSIDFromProgID/CLSIDFromString would.</summary>
        public static int FindRegistration(string machineName, string serverClass, bool ae, out Registration registration)
        {
            registration = null;
            int hr = CheckMachine(machineName);
            if (hr < 0)
                return hr;
            string s = (serverClass ?? "").Trim();
            Guid clsid;
            if (Guid.TryParse(s.Trim('{', '}'), out clsid))
            {
                registration = Registrations.FirstOrDefault(r => r.Clsid == clsid);
                if (registration == null)
                    return OpcErrors.REGDB_E_CLASSNOTREG;
            }
            else
            {
                registration = Registrations.FirstOrDefault(r => string.Equals(r.ProgId, s, StringComparison.OrdinalIgnoreCase));
                if (registration == null)
                    return OpcErrors.CO_E_CLASSSTRING;
            }
            // The object exists, but it does not expose the interface of the other specification.
            return (registration.IsAE == ae) ? OpcErrors.S_OK : unchecked((int)0x80004002); // E_NOINTERFACE
        }

        /// <summary>Connects to a DA server (creating its one instance on first use).</summary>
        public static int ConnectDA(string machineName, string serverClass, out SimulatedDAServer server)
        {
            server = null;
            Registration registration;
            int hr = FindRegistration(machineName, serverClass, false, out registration);
            if (hr < 0)
                return hr;
            lock (Sync)
            {
                if (!DAServers.TryGetValue(registration.Clsid, out server))
                {
                    server = new SimulatedDAServer(registration.ProgId, registration.Clsid, registration.Vendor,
                        registration.Description);
                    DAServers.Add(registration.Clsid, server);
                }
            }
            return OpcErrors.S_OK;
        }

        /// <summary>Connects to the AE server (creating its one instance on first use).</summary>
        public static int ConnectAE(string machineName, string serverClass, out SimulatedAEServer server)
        {
            server = null;
            Registration registration;
            int hr = FindRegistration(machineName, serverClass, true, out registration);
            if (hr < 0)
                return hr;
            lock (Sync)
            {
                if (_aeServer == null)
                    _aeServer = new SimulatedAEServer();
                server = _aeServer;
            }
            return OpcErrors.S_OK;
        }
    }
}
