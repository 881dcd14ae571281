using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.DataAccess.Browsing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
    /// <summary>
    /// Presents the access path nodes of OPC-DA items, by their access path.
    /// </summary>
    [ComVisible(false)]
    public class DAAccessPathNodePresentation : TypeNodePresentation<DAAccessPathBrowseNode>
    {
        public DAAccessPathNodePresentation()
            : base("Access path", Resources.route, AccessPathIconGuid)
        {
        } // DAAccessPathNodePresentation

        protected override string NodeText(DAAccessPathBrowseNode node) => node.AccessPath;

        private static readonly Guid AccessPathIconGuid = new Guid("{2E8A4C17-95B3-4F60-B8D1-7A3C6E0F4B29}");
    } // DAAccessPathNodePresentation
}
