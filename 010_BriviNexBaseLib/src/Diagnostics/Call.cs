using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Diagnostics
{
    /// <summary>
    /// A traced call: a scope around a call into an area of code (such as an outside library). For an area that is
    /// enabled, entering and leaving the scope are written to the trace listeners, with the call's details; the
    /// prolog and epilog actions fill in the details before and after the call.
    /// </summary>
    [CLSCompliant(true)]
    public sealed partial class Call : IDisposable
    {
        private Call([NotNull] string area, [NotNull] string name, [CanBeNull] string details, [CanBeNull] Action<Call> epilog)
        {
            Area = area;
            Name = name;
            Details = details;
            _epilog = epilog;
        }

        /// <summary>The area of the call.</summary>
        [NotNull]
        public string Area { get; private set; }

        /// <summary>The name of the call.</summary>
        [NotNull]
        public string Name { get; private set; }

        /// <summary>The details of the call (such as its arguments or result), or null.</summary>
        [CanBeNull]
        public string Details { get; set; }

        /// <summary>Whether the call is a callback (from the area into the caller).</summary>
        public bool IsCallback { get; set; }

        /// <summary>
        /// Defines an area, enabling or disabling the tracing of its calls.
        /// </summary>
        public static void DefineArea([NotNull] string area, bool enabled)
        {
            lock (AreaDictionary)
                AreaDictionary[area] = enabled;
        }

        /// <summary>
        /// Begins a traced call.
        /// </summary>
        [NotNull]
        public static IDisposable Diagnostics([NotNull] string area, [NotNull] string name)
        {
            return Diagnostics(area, name, null);
        }

        /// <summary>
        /// Begins a traced call with details.
        /// </summary>
        [NotNull]
        public static IDisposable Diagnostics([NotNull] string area, [NotNull] string name, [CanBeNull] string details)
        {
            return Begin(area, name, call => call.Details = details, null);
        }

        /// <summary>
        /// Begins a traced call, running the prolog now and the epilog when the call ends.
        /// </summary>
        [NotNull]
        public static IDisposable Diagnostics([NotNull] string area, [NotNull] string name,
            [NotNull] Action<Call> prolog, [NotNull] Action<Call> epilog)
        {
            return Begin(area, name, prolog, epilog);
        }

        /// <summary>
        /// Ends the call.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            _epilog?.Invoke(this);
            Trace.WriteLine(Format("Leave"), Area);
        }

        [NotNull]
        private static IDisposable Begin([NotNull] string area, [NotNull] string name,
            [CanBeNull] Action<Call> prolog, [CanBeNull] Action<Call> epilog)
        {
            if (!IsEnabled(area))
                return NoCall.Instance;
            var call = new Call(area, name, null, epilog);
            prolog?.Invoke(call);
            Trace.WriteLine(call.Format("Enter"), area);
            return call;
        }

        private static bool IsEnabled([NotNull] string area)
        {
            lock (AreaDictionary)
                return AreaDictionary.TryGetValue(area, out bool enabled) && enabled;
        }

        [NotNull]
        private string Format([NotNull] string action)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}{1} {2}{3}", action, IsCallback ? " callback" : "",
                Name, string.IsNullOrEmpty(Details) ? "" : ": " + Details);
        }

        [NotNull]
        private static readonly Dictionary<string, bool> AreaDictionary = new Dictionary<string, bool>();

        [CanBeNull]
        private readonly Action<Call> _epilog;

        private bool _disposed;

        private sealed class NoCall : IDisposable
        {
            public static readonly NoCall Instance = new NoCall();

            public void Dispose()
            {
            }
        }
    } // Call
}
