using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Algorithms
{
/// <summary>
/// Selects one of candidates according to provided rules: validity check and preference.
/// </summary>
/// <remarks>
/// <para>
/// This class provides an algorithm to select the best object out from a
/// collection of objects, according to a given rule of validity (which candidates are usable at all)
/// and preference (which of the usable candidates to select).
/// For example, different objects may provide different levels of functionality (such as the ability
/// to do reading, writing, and browsing), while at the same time some of the objects are usable
/// and some are not (e.g., a component could be missing).
/// </para>
/// </remarks>
[ComVisible(false)]
public static partial class OptimumSelector
{
    /// <summary>
    /// Find an object which is determined to be usable and also of highest preference.
    /// </summary>
    /// <param name="candidates">Candidates to choose from.</param>
    /// <param name="validity">
    /// The method to check validity of a candidate.
    /// Objects that are not valid are not used at all, they are completely ignored.
    /// </param>
    /// <param name="eligibility">
    /// The method to check eligibility of a candidate.
    /// Eligible candidates have the preferred functionality, but usable candidates which are not eligible can also be selected.
    /// Usable candidates which are not eligible will be used only if no eligible candidates are among the usable ones.
    /// </param>
    /// <param name="preference">
    /// The method that prepares some data used for preference. The candidates having the highest value of the preference data
    /// will be selected.
    /// </param>
    /// <returns>
    /// The 0-based index of the selected candidate.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "5#")]
    [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "4#")]
    public static int FindWinner<T>(
        [NotNull] T[] candidates,
        [NotNull] CandidateCheck<T> validity,
        [NotNull] CandidateCheck<T> eligibility,
        [NotNull] CandidatePreference<T> preference
    )
    {
        ContractUtils.RequiresNotNull(candidates, "candidates");
        ContractUtils.RequiresNotNull(validity, "validity");
        ContractUtils.RequiresNotNull(eligibility, "eligibility");
        ContractUtils.RequiresNotNull(preference, "preference");

        CandidateSelectionStatus[] selectionStatuses;
        object[] selectionDetails;
        return FindWinner(candidates, validity, eligibility, preference, out selectionStatuses, out selectionDetails);
    }

#if !PORTABLE
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [NotNull]
    public static string MakeSelectionCandidateReport(
        [NotNull] CandidateSelectionStatus[] selectionStatusArray,
        [NotNull] object[] selectionArgumentsArray
    )
    {
        ContractUtils.RequiresNotNull(selectionStatusArray, "selectionStatusArray");
        ContractUtils.RequiresNotNull(selectionArgumentsArray, "selectionArgumentsArray");
        Contract.Requires(selectionStatusArray.Length == selectionArgumentsArray.Length);
        ContractUtils.EnsuresNotNullResult<string>();

        // One line per candidate: its index, its selection status and the reason or detail.
        var builder = new System.Text.StringBuilder();
        for (int index = 0; index < selectionStatusArray.Length; index++)
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "[{0}] {1}: {2}",
                index, selectionStatusArray[index], selectionArgumentsArray[index]).AppendLine();
        return builder.ToString();
    }
#endif
}

}
