using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// OPC technologies (flags). Where the callers name one technology in more than one way, the names share its value.
    /// </summary>
    [Flags]
    [ComVisible(true)]
    [Description("OPC technologies.")]
    public enum OpcTechnologies
    {
        /// <summary>No technology.</summary>
        None = 0,
        /// <summary>OPC Classic over COM/DCOM.</summary>
        Classic = 1, Com = 1, OpcCom = 1,
        /// <summary>OPC XML-DA (web services).</summary>
        Xml = 2, Web = 2, OpcXmlDa = 2,
        /// <summary>All technologies.</summary>
        All = Classic | Xml,
    } // OpcTechnologies

    /// <summary>
    /// OPC server families (flags, the OPC specifications a server implements). Where the callers name one family in
    /// more than one way, the names share its value.
    /// </summary>
    [Flags]
    [ComVisible(true)]
    [Description("OPC server families.")]
    public enum ServerFamilies
    {
        /// <summary>No family.</summary>
        None = 0,
        /// <summary>OPC Data Access.</summary>
        DataAccess = 1, Da = 1, DA = 1, OpcDA = 1, OpcDataAccess = 1,
        /// <summary>OPC Alarms and Events.</summary>
        AlarmsAndEvents = 2, Ae = 2, AE = 2, Ae10 = 2, OpcAE = 2, OpcAlarmsAndEvents = 2,
        /// <summary>OPC Transaction (commands).</summary>
        OpcTransaction = 4,
        /// <summary>The OPC Classic families.</summary>
        Classic = DataAccess | AlarmsAndEvents,
        /// <summary>Any family.</summary>
        Any = DataAccess | AlarmsAndEvents | OpcTransaction,
    } // ServerFamilies
}
