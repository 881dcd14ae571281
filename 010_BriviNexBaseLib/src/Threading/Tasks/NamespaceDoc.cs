/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace BriviNex.BaseLib.Threading.Tasks
{
	class NamespaceDoc
	{
		public NamespaceDoc()
		{
		}
	}
}
