using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Licensing
{
    /// <summary>
    /// The licensor that a license handler employs when it has a non-secure license store. The license
    /// operations it offers are defined in derived classes.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class Licensor
    {
    } // Licensor
}
