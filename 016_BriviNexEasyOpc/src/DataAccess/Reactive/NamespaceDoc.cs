namespace BriviNex.EasyOpc.DataAccess.Reactive
{
 /// <summary>
 /// The <see cref="BriviNex.EasyOpc.DataAccess.Reactive">BriviNex.EasyOpc.DataAccess.Reactive</see> namespace
 /// contains BriviNex.EasyOpc classes that facilitate representation of OPC-DA item contents as observable sequences.
 /// </summary>
 internal class NamespaceDoc
 {
 }
}
