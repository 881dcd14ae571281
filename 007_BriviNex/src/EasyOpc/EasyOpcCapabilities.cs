using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Licensing;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// The capabilities that the license of the OPC Classic components grants (options such as Connectivity,
    /// LiveBinding, LiveMapping, Reactive, BrowsingControls, BrowsingDialogs).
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
