using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Presents the subcondition nodes of OPC-A&amp;E conditions, by their name.
    /// </summary>
    [ComVisible(false)]
    public class AESubconditionNodePresentation : TypeNodePresentation<AESubconditionBrowseNode>
    {
        public AESubconditionNodePresentation()
            : base(Resource1.AESubconditionNodePresentation_GetTypeName_AESubconditionBrowseNode, Resources.flag_orange_icon, SubconditionIconGuid)
        {
        } // AESubconditionNodePresentation

        protected override string NodeText(AESubconditionBrowseNode node) => node.Name;

        private static readonly Guid SubconditionIconGuid = new Guid("{9F4D2A63-1B7C-4E85-A0D6-3C8E5B1F7A42}");
    } // AESubconditionNodePresentation
}
