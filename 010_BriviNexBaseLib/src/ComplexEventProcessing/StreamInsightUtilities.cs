using System;
using System.Diagnostics;
using System.Reflection;

namespace BriviNex.BaseLib.ComplexEventProcessing
{
    /// <summary>
    /// Helpers for code that runs either under StreamInsight (Microsoft Complex Event Processing) or elsewhere.
    /// </summary>
    [CLSCompliant(true)]
    public static class StreamInsightUtilities
    {
        /// <summary>
        /// Determines whether the current call comes (directly or indirectly) from the StreamInsight engine, i.e.
        /// whether a method of a StreamInsight assembly is on the call stack.
        /// </summary>
        public static bool CalledFromStreamInsight()
        {
            StackFrame[] frames = new StackTrace(1, false).GetFrames();
            if (frames == null)
                return false;
            foreach (StackFrame frame in frames)
            {
                MethodBase method = frame.GetMethod();
                Type declaringType = (method == null) ? null : method.DeclaringType;
                if ((declaringType != null)
                    && declaringType.Assembly.GetName().Name.StartsWith(StreamInsightAssemblyPrefix, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The StreamInsight assemblies are named Microsoft.ComplexEventProcessing[.*].
        /// </summary>
        private const string StreamInsightAssemblyPrefix = "Microsoft.ComplexEventProcessing";
    } // StreamInsightUtilities
}
