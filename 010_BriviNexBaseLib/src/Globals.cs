namespace BriviNex.BaseLib
{
    /// <summary>
    /// Constants shared across the library.
    /// </summary>
    internal static class Globals
    {
        /// <summary>
        /// Justification for code analysis suppressions where a contract already states the requirement.
        /// </summary>
        public const string ContractSufficesJustification = "The contract suffices.";
    } // Globals
}
