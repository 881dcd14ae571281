namespace BriviNex.BaseLib.ComInterop
{


/// <summary>
/// Contains classes that describe and register COM classes and COM servers.
/// </summary>
internal class NamespaceDoc
{

}


}
