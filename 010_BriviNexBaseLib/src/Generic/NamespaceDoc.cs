/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace BriviNex.BaseLib.Generic
{
	class NamespaceDoc
	{
		public NamespaceDoc()
		{
		}
	}
}
