using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// Categories (families) of OPC specifications a server implements.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ServerCategories
    {
        /// <summary>Default constructor.</summary>
        public ServerCategories()
        {
        }

        /// <summary>Constructor from families.</summary>
        public ServerCategories(ServerFamilies families)
        {
            Families = families;
        }

        /// <summary>The server implements OPC Data Access 1.0.</summary>
        public bool OpcDataAccess10 { get; set; }

        /// <summary>The server implements OPC Data Access 2.0.</summary>
        public bool OpcDataAccess20 { get; set; }

        /// <summary>The server implements OPC Data Access 3.0.</summary>
        public bool OpcDataAccess30 { get; set; }

        /// <summary>The server implements OPC Alarms and Events 1.0.</summary>
        public bool OpcAlarmsAndEvents10 { get; set; }

        /// <summary>The server families, from the categories the server implements.</summary>
        [Description("The server families.")]
        public ServerFamilies Families
        {
            get
            {
                ServerFamilies families = ServerFamilies.None;
                if (OpcDataAccess10 || OpcDataAccess20 || OpcDataAccess30) families |= ServerFamilies.DataAccess;
                if (OpcAlarmsAndEvents10) families |= ServerFamilies.AlarmsAndEvents;
                return families;
            }
            set
            {
                OpcDataAccess20 = value.HasFlag(ServerFamilies.DataAccess);
                OpcAlarmsAndEvents10 = value.HasFlag(ServerFamilies.AlarmsAndEvents);
            }
        }

        /// <inheritdoc/>
        public override string ToString() { return Families.ToString(); }
    } // ServerCategories


    /// <summary>
    /// Contains information gathered about an OPC server (as returned by browsing for servers).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains information gathered about an OPC server.")]
    public class ServerElement
    {
        [NotNull] private ServerCategories _serverCategories = new ServerCategories();
        [NotNull] private string _serverClass = "";

        /// <summary>Default constructor.</summary>
        public ServerElement()
        {
            MachineName = ProgId = VersionIndependentProgId = Vendor = Description = "";
            Technology = OpcTechnologies.Classic;
        }

        /// <summary>The name of the computer the server runs on ("" for the local one).</summary>
        [NotNull] public string MachineName { get; set; }

        /// <summary>The CLSID of the server.</summary>
        public Guid Clsid { get; set; }

        /// <summary>The ProgID of the server.</summary>
        [NotNull] public string ProgId { get; set; }

        /// <summary>The version-independent ProgID of the server.</summary>
        [NotNull] public string VersionIndependentProgId { get; set; }

        /// <summary>The vendor of the server.</summary>
        [NotNull] public string Vendor { get; set; }

        /// <summary>The description of the server.</summary>
        [NotNull] public string Description { get; set; }

        /// <summary>The technology by which the server is reached.</summary>
        public OpcTechnologies Technology { get; set; }

        /// <summary>The server categories.</summary>
        [NotNull]
        public ServerCategories ServerCategories
        {
            get { return _serverCategories; }
            set { if (value == null) throw new ArgumentNullException("value"); _serverCategories = value; }
        }

        /// <summary>The server class: as set, else the ProgID, else the CLSID string.</summary>
        [NotNull]
        public string ServerClass
        {
            get
            {
                if (_serverClass.Length != 0) return _serverClass;
                return (ProgId.Length != 0) ? ProgId : Clsid.ToString("B", CultureInfo.InvariantCulture);
            }
            set { if (value == null) throw new ArgumentNullException("value"); _serverClass = value; }
        }

        /// <summary>The URL string of the server (opcda://machine/ProgID/{CLSID}).</summary>
        [NotNull]
        public string UrlString
        {
            get
            {
                string scheme = ServerCategories.Families.HasFlag(ServerFamilies.AlarmsAndEvents) &&
                    !ServerCategories.Families.HasFlag(ServerFamilies.DataAccess) ? "opcae" : "opcda";
                string url = scheme + "://" + MachineName + "/" + ((ProgId.Length != 0) ? ProgId : ServerClass);
                return (Clsid == Guid.Empty) ? url : url + "/" + Clsid.ToString("B", CultureInfo.InvariantCulture);
            }
        }

        /// <inheritdoc/>
        public override string ToString() { return ServerClass; }
    } // ServerElement


    /// <summary>
    /// A collection of OPC servers, keyed by server class.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class ServerElementCollection : KeyedCollection<string, ServerElement>
    {
        /// <summary>Default constructor.</summary>
        public ServerElementCollection()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>An empty collection.</summary>
        [NotNull]
        public static ServerElementCollection Empty { get { return new ServerElementCollection(); } }

        /// <inheritdoc/>
        protected override string GetKeyForItem(ServerElement item) { return item.ServerClass; }
    } // ServerElementCollection
}
