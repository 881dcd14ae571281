using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.Properties;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Presents OPC server nodes: the server's description (or its server class), a server icon and the server's
    /// details as information text.
    /// </summary>
    [ComVisible(false)]
    public class ServerNodePresentation : TypeNodePresentation<ServerBrowseNode>
    {
        public ServerNodePresentation()
            : base(Resource1.ServerNodePresentation_GetTypeName_ServerBrowseNode, Resources.Wheel.ToBitmap(), ServerIconGuid)
        {
        } // ServerNodePresentation

        public override string GetInfoText(object node)
        {
            var serverBrowseNode = node as ServerBrowseNode;
            return (serverBrowseNode != null) ? ServerBrowseNodeContent.GetRichText(serverBrowseNode, PresentationScheme) : null;
        } // GetInfoText

        protected override string NodeText(ServerBrowseNode node)
        {
            var serverElement = node.ServerElement;
            if ((serverElement != null) && !string.IsNullOrEmpty(serverElement.Description))
                return serverElement.Description;
            return (serverElement != null) ? serverElement.ServerClass : node.ServerDescriptor.ServerClass;
        } // NodeText

        private static readonly Guid ServerIconGuid = new Guid("{6C1F0B52-3E7A-4D28-9A41-0D5B7E2C9F13}");
    } // ServerNodePresentation
}
