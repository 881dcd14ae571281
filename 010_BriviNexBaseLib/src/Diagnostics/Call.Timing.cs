using System;
using System.Diagnostics;

namespace BriviNex.BaseLib.Diagnostics
{
    // Timing of a traced call: the prolog turns it on, the epilog reads the time.
    public sealed partial class Call
    {
        /// <summary>Whether the duration of the call is measured (set in the prolog).</summary>
        public bool MeasureCall
        {
            get { return _stopwatch != null; }
            set { _stopwatch = value ? Stopwatch.StartNew() : null; }
        }

        /// <summary>The time since <see cref="MeasureCall"/> was turned on (read in the epilog), or zero.</summary>
        public TimeSpan CallTime
        {
            get { return (_stopwatch == null) ? TimeSpan.Zero : _stopwatch.Elapsed; }
        }

        private Stopwatch _stopwatch;
    } // Call
}
