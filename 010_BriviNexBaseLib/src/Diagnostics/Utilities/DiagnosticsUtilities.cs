using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics.Utilities
{
    /// <summary>
    /// Information about the running application, for diagnostics.
    /// </summary>
    public static class DiagnosticsUtilities
    {
        /// <summary>
        /// Names and values describing the application, its process and its environment.
        /// </summary>
        [NotNull]
        public static IEnumerable<KeyValuePair<string, string>> CollectApplicationInfo()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            var result = new List<KeyValuePair<string, string>>
            {
                Pair("EntryAssembly", (entryAssembly == null) ? "" : entryAssembly.FullName),
                Pair("ProcessName", Process.GetCurrentProcess().ProcessName),
                Pair("ProcessId", Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture)),
                Pair("AppDomain", AppDomain.CurrentDomain.FriendlyName),
                Pair("BaseDirectory", AppDomain.CurrentDomain.BaseDirectory),
                Pair("MachineName", Environment.MachineName),
                Pair("OSVersion", Environment.OSVersion.ToString()),
                Pair("Is64BitProcess", Environment.Is64BitProcess.ToString(CultureInfo.InvariantCulture)),
                Pair("CLRVersion", Environment.Version.ToString()),
                Pair("UserInteractive", Environment.UserInteractive.ToString(CultureInfo.InvariantCulture)),
                Pair("CurrentCulture", CultureInfo.CurrentCulture.Name),
            };
            return result;
        }

        private static KeyValuePair<string, string> Pair([NotNull] string key, [CanBeNull] string value)
        {
            return new KeyValuePair<string, string>(key, value ?? "");
        }
    } // DiagnosticsUtilities
}
