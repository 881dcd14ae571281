using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Licensing;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// The capabilities that the license of the OPC UA components grants (options such as Connectivity,
    /// LiveBinding, LiveMapping, Reactive, BrowsingControls, BrowsingDialogs). The OPC Classic components
    /// have their own, of the same name, in BriviNex.EasyOpcClassic.
    /// </summary>
    [ComVisible(false)]
    public sealed class EasyOpcCapabilities : LicensedCapabilities
    {
        private EasyOpcCapabilities()
            : base(typeof(EasyOpcCapabilities).Assembly.GetName().Name, typeof(EasyOpcCapabilities).Assembly.GetName().Version)
        {
        }

        /// <summary>
        /// The capabilities of this process.
        /// </summary>
        [NotNull]
        public static EasyOpcCapabilities Current { get; } = new EasyOpcCapabilities();
    } // EasyOpcCapabilities
}
