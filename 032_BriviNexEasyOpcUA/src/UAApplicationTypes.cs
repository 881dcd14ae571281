/*
 * Flags enum of UA application roles, edited in designers with a flags editor. ClientOrServer is
 * Server + Client = 1 + 2 = 3, the same as Server | Client because the bits do not overlap.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace BriviNex.EasyOpc.UA
{
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, " + ThisAssembly.BaseLibDesignProjectName + ", Version=" + ThisAssembly.BaseLibDesignVersion + ", Culture=neutral, PublicKeyToken=" + ThisAssembly.AssemblyKeyPublicToken, typeof(UITypeEditor))]
    [Flags]
    public enum UAApplicationTypes
    {
        None = 0,
        Server = 1,
        Client = 2,
        ClientOrServer = Server + Client,
        DiscoveryServer = 4,
    }
}
