#region Using Directives

using System;

#endregion

namespace BriviNex.EasyOpc.UA
{

#region UAServerState Enum

/// <summary>
/// State of an OPC UA server.
/// </summary>
internal enum UAServerState
{
    /// <summary>
    /// None and Running share the value 0, so converting 0 back to a name can yield either member.
    /// </summary>
    None = 0,

    Running = 0,

    Failed = 1,

    NoConfiguration = 2,

    Suspended = 3,

    Shutdown = 4,

    Test = 5,

    CommunicationFault = 6,

    Unknown = 7,
}

#endregion

}
