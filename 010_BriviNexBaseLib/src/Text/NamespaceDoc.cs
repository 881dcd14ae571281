namespace BriviNex.BaseLib.Text
{
	/// <summary>
	/// The <c>BriviNex.BaseLib.Text</c> namespace contains base contract classes that are non-specific to OPC UA or .NET
	/// technologies.
	/// All the types within this namespace are to be considered subject
	/// to the changes anytime in future. You are encouraged to also use types from the root <c>BriviNex.BaseLib</c>
	/// namespace, as those are expected to be much more stable through time.
	/// </summary>
	class NamespaceDoc
	{
	}
}
