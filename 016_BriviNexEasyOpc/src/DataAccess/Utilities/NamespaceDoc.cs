namespace BriviNex.EasyOpc.DataAccess.Utilities
{
 /// <summary>
 /// The <see cref="BriviNex.EasyOpc.DataAccess.Utilities">BriviNex.EasyOpc.DataAccess.Utilities</see> namespace
 /// provides utility classes, structures and enumerations.
 /// </summary>
 internal class NamespaceDoc
 {
 }
}
