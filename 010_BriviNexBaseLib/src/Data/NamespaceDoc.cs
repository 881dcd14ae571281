namespace BriviNex.BaseLib.Data
{
	/// <summary>
	/// A dummy class containing documentation for this namespace.
	/// </summary>
	internal class NamespaceDoc
	{
	}
}
