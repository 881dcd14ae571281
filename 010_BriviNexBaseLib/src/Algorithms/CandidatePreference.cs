using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Algorithms
{
    /// <summary>
    /// Represents a method that assesses one candidate to be used in a generic algorithm, determining a numeric preference for it.
    /// </summary>
    /// <typeparam name="T">Candidate type.</typeparam>
    /// <param name="candidate">Candidate value.</param>
    /// <param name="index">Index of the candidate.</param>
    /// <param name="detail">If the algorithm logs, returns the logging detail explaining the preference.</param>
    /// <returns>Preference of the candidate value; the higher the number, the better is the candidate.</returns>
    [ComVisible(false)]
    public delegate int CandidatePreference<in T>([CanBeNull] T candidate, int index, [CanBeNull] out string detail);
}
