using System.Runtime.CompilerServices;

namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{

/// <summary>
/// NamespaceDoc class.
/// No instances are ever created of this class.
/// It is here just to add namespace documentation.
/// </summary>
internal class NamespaceDoc
{
}

}
