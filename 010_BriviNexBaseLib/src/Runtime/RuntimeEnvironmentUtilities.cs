using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Runtime
{
    /// <summary>
    /// Utilities for the runtime the process runs on.
    /// </summary>
    [CLSCompliant(true)]
    public static class RuntimeEnvironmentUtilities
    {
        /// <summary>
        /// Asks the CLR to bind legacy (v2) mixed-mode assemblies to the running runtime, as
        /// &lt;startup useLegacyV2RuntimeActivationPolicy="true"&gt; would. Returns whether the binding is in place.
        /// </summary>
        /// <remarks>
        /// Only the .NET Framework CLR hosting API offers this; elsewhere (Mono) nothing is bound and false is returned.
        /// </remarks>
        public static bool TryAssureBindAsLegacyV2Runtime()
        {
            if (Type.GetType("Mono.Runtime") != null || Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            try
            {
                var runtimeInfo = (ICLRRuntimeInfo)RuntimeEnvironment.GetRuntimeInterfaceAsObject(
                    new Guid("BD39D1D2-BA2F-486a-89B0-B4B0CB466891"), typeof(ICLRRuntimeInfo).GUID);
                return runtimeInfo.BindAsLegacyV2Runtime() >= 0;
            }
            catch (COMException)
            {
                return false;
            }
        }

        // ICLRRuntimeInfo (metahost.h); only the vtable slot order matters up to BindAsLegacyV2Runtime.
        [ComImport, Guid("BD39D1D2-BA2F-486a-89B0-B4B0CB466891"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ICLRRuntimeInfo
        {
            void GetVersionString();
            void GetRuntimeDirectory();
            void IsLoaded();
            void LoadErrorString();
            void LoadLibrary();
            void GetProcAddress();
            void GetInterface();
            void IsLoadable();
            void SetDefaultStartupFlags();
            void GetDefaultStartupFlags();
            [PreserveSig] int BindAsLegacyV2Runtime();
        }
    } // RuntimeEnvironmentUtilities
}
