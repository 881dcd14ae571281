using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Algorithms
{
    // The selection that also reports, per candidate, its status and the reason or detail behind it.
    public static partial class OptimumSelector
    {
        /// <summary>
        /// Finds the winner among the candidates: a valid and eligible candidate with the highest preference (the
        /// first one of them on a tie).
        /// </summary>
        /// <returns>The index of the winner, or -1 if no candidate is valid and eligible.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public static int FindWinner<T>(
            [NotNull] T[] candidates,
            [NotNull] CandidateCheck<T> validity,
            [NotNull] CandidateCheck<T> eligibility,
            [NotNull] CandidatePreference<T> preference,
            [NotNull] out CandidateSelectionStatus[] selectionStatuses,
            [NotNull] out object[] selectionDetails)
        {
            selectionStatuses = new CandidateSelectionStatus[candidates.Length];
            selectionDetails = new object[candidates.Length];
            int winnerIndex = -1;
            int winnerPreference = 0;
            for (int index = 0; index < candidates.Length; index++)
            {
                T candidate = candidates[index];
                if (!validity(candidate, index, out string reason))
                {
                    selectionStatuses[index] = CandidateSelectionStatus.Invalid;
                    selectionDetails[index] = reason;
                    continue;
                }
                if (!eligibility(candidate, index, out reason))
                {
                    selectionStatuses[index] = CandidateSelectionStatus.ValidNotEligible;
                    selectionDetails[index] = reason;
                    continue;
                }
                int candidatePreference = preference(candidate, index, out string detail);
                selectionStatuses[index] = CandidateSelectionStatus.AcceptedNotWinner;
                selectionDetails[index] = detail;
                if ((winnerIndex == -1) || (candidatePreference > winnerPreference))
                {
                    winnerIndex = index;
                    winnerPreference = candidatePreference;
                }
            }
            if (winnerIndex != -1)
                selectionStatuses[winnerIndex] = CandidateSelectionStatus.Winner;
            return winnerIndex;
        }
    } // OptimumSelector
}
