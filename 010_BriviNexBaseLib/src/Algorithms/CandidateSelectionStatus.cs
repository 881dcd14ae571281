using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Algorithms
{
    /// <summary>
    /// Represents the status of a candidate in a selection algorithm.
    /// </summary>
    [ComVisible(false)]
    public enum CandidateSelectionStatus
    {
        /// <summary>
        /// Candidate is not valid, i.e. not of a required type. Only candidates with this status are skipped in building the log.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Candidate is valid in general, but not eligible for any reason (e.g. username and password not provided when required).
        /// </summary>
        ValidNotEligible = 1,

        /// <summary>
        /// Candidate is valid and eligible, but then not accepted by a 'must have' criterion (candidate check).
        /// </summary>
        EligibleNotAccepted = 2,

        /// <summary>
        /// Candidate is valid, eligible, and accepted, but then not a winner, e.g. because of a lower preference.
        /// </summary>
        AcceptedNotWinner = 3,

        /// <summary>
        /// Candidate is valid, eligible, and accepted, and a winner independently of its order in the list of candidates.
        /// </summary>
        Winner = 4,
    }
}
