// ReSharper disable CheckNamespace
namespace BriviNex.BaseLib.IO
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// <b>IO namespace</b><br/>
	/// File and stream IO extensions.
	/// </summary>
	internal class NamespaceDoc
	{
	}
}
