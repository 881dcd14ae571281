namespace BriviNex.BaseLib.Contracts
{
	/// <summary>
	///    Messages of the failed assertions of <see cref="ContractUtils" />.
	/// </summary>
	internal static class LibertyStrings
	{
		public const string AssertionFailedObjectWasUnexpectedlyNull = "Assertion failed: an object was unexpectedly null.";

		public const string AssertionFailedStateWasUnexpectedlyNull = "Assertion failed: a state was unexpectedly null.";
	}
}
