using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Algorithms
{
    /// <summary>
    /// Represents a method that checks one candidate to be used in a generic algorithm.
    /// </summary>
    /// <typeparam name="T">Candidate type.</typeparam>
    /// <param name="candidate">Candidate value.</param>
    /// <param name="index">Index of the candidate.</param>
    /// <param name="reason">Returns the reason why a candidate would not be accepted, or null if the candidate is fine. Do not return here a positive text.</param>
    /// <returns>True if the candidate is valid in general; false otherwise.</returns>
    [ComVisible(false)]
    public delegate bool CandidateCheck<in T>([CanBeNull] T candidate, int index, [CanBeNull] out string reason);
}
