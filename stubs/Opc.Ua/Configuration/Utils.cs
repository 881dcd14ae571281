// Stand-in for the OPC UA .NET stack (Opc.Ua.Utils): URL parsing, file paths, certificate domains and the
// stack's trace switches (trace text goes to System.Diagnostics.Trace and/or a log file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    public static class Utils
    {
        public enum TraceOutput
        {
            Off = 0,
            FileOnly = 1,
            DebugAndFile = 2,
            StdOutAndFile = 3
        }

        public static class TraceMasks
        {
            public const int None = 0;
            public const int Error = 1;
            public const int Information = 2;
            public const int StackTrace = 4;
            public const int Service = 8;
            public const int Operation = 32;
            public const int Security = 512;
            public const int All = 0x7FFFFFFF;
        }

        private static readonly object TraceLock = new object();
        private static string _traceFilePath;
        private static TraceOutput _traceOutput = TraceOutput.Off;
        private static int _traceMask;

        public static void SetTraceLog(string filePath, bool deleteExisting)
        {
            lock (TraceLock)
            {
                _traceFilePath = string.IsNullOrEmpty(filePath) ? null : GetAbsoluteFilePath(Environment.ExpandEnvironmentVariables(filePath));
                if (_traceFilePath != null && deleteExisting && File.Exists(_traceFilePath))
                    File.Delete(_traceFilePath);
            }
        }

        public static void SetTraceOutput(TraceOutput output) { lock (TraceLock) _traceOutput = output; }
        public static void SetTraceMask(int masks) { lock (TraceLock) _traceMask = masks; }

        public static void Trace(string format, params object[] args) { Trace(TraceMasks.Information, format, args); }

        public static void Trace(int traceMask, string format, params object[] args)
        {
            if (_traceOutput == TraceOutput.Off || (_traceMask & traceMask) == 0) return;
            string text = string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss.fff} {1}", DateTime.Now,
                args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
            lock (TraceLock)
            {
                if (_traceOutput == TraceOutput.DebugAndFile) System.Diagnostics.Trace.WriteLine(text);
                if (_traceOutput == TraceOutput.StdOutAndFile) Console.WriteLine(text);
                if (_traceFilePath != null)
                {
                    try { File.AppendAllText(_traceFilePath, text + Environment.NewLine); }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                }
            }
        }

        public static void Trace(Exception e, string format, params object[] args)
        {
            Trace(TraceMasks.Error, (format ?? "") + " " + (e == null ? "" : e.Message), args);
        }

        /// <summary>The URL as a Uri; null when it is not an absolute URL.</summary>
        public static Uri ParseUri(string uri)
        {
            if (string.IsNullOrEmpty(uri)) return null;
            return Uri.TryCreate(uri, UriKind.Absolute, out Uri result) ? result : null;
        }

        public static string GetAbsoluteFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return filePath;
            return Path.IsPathRooted(filePath) ? filePath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath);
        }

        /// <summary>The DNS names and IP addresses of the certificate's subject alternative name (or else its CN).</summary>
        public static IList<string> GetDomainsFromCertficate(X509Certificate2 certificate)
        {
            var domains = new List<string>();
            foreach (X509Extension extension in certificate.Extensions)
            {
                if (extension.Oid.Value != "2.5.29.17" && extension.Oid.Value != "2.5.29.7") continue;
                foreach (string line in extension.Format(true).Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string item = line.Trim();
                    int separator = item.IndexOfAny(new[] { '=', ':' });
                    if (separator < 0) continue;
                    string kind = item.Substring(0, separator).Trim();
                    string value = item.Substring(separator + 1).Trim();
                    if (kind.StartsWith("DNS", StringComparison.OrdinalIgnoreCase) || kind.StartsWith("IP", StringComparison.OrdinalIgnoreCase))
                        domains.Add(value);
                }
            }
            if (domains.Count == 0)
            {
                string cn = certificate.GetNameInfo(X509NameType.SimpleName, false);
                if (!string.IsNullOrEmpty(cn)) domains.Add(cn);
            }
            return domains;
        }
    } // Utils
}
