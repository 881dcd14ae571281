namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
	/// <exclude/>
	internal class NamespaceDoc
	{
	}
}
