namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    using System.Diagnostics.CodeAnalysis;

    #region Internal Types

    #region Resource1 Class

    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.UA.Forms.Browsing.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Icon attributes_display
        {
            get
            {
                object obj = ResourceManager.GetObject("attributes_display", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string DescriptionColumnTitle
        {
            get
            {
                return ResourceManager.GetString("DescriptionColumnTitle", resourceCulture);
            }
        }

        internal static string GetBrowseStateIcon_UnknownIconGuid
        {
            get
            {
                return ResourceManager.GetString("GetBrowseStateIcon_UnknownIconGuid", resourceCulture);
            }
        }

        internal static string HostsNodeName
        {
            get
            {
                return ResourceManager.GetString("HostsNodeName", resourceCulture);
            }
        }

        internal static System.Drawing.Icon network_transmit_receive
        {
            get
            {
                object obj = ResourceManager.GetObject("network_transmit_receive", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon Places_folder_green
        {
            get
            {
                object obj = ResourceManager.GetObject("Places_folder_green", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon Properties
        {
            get
            {
                object obj = ResourceManager.GetObject("Properties", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon tag_green
        {
            get
            {
                object obj = ResourceManager.GetObject("tag_green", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string UABrowseDialog_ElementTypeFallbackDisplayNameFormat
        {
            get
            {
                return ResourceManager.GetString("UABrowseDialog_ElementTypeFallbackDisplayNameFormat", resourceCulture);
            }
        }

        internal static string UABrowseDialog_TitleFormat
        {
            get
            {
                return ResourceManager.GetString("UABrowseDialog_TitleFormat", resourceCulture);
            }
        }

        internal static string UABrowsePresentation_NameCaption
        {
            get
            {
                return ResourceManager.GetString("UABrowsePresentation_NameCaption", resourceCulture);
            }
        }

        internal static string UADataBrowsePresentation_DisplayNameColumnHeader
        {
            get
            {
                return ResourceManager.GetString("UADataBrowsePresentation_DisplayNameColumnHeader", resourceCulture);
            }
        }

        internal static string UADataBrowsePresentation_EndpointUriLabel
        {
            get
            {
                return ResourceManager.GetString("UADataBrowsePresentation_EndpointUriLabel", resourceCulture);
            }
        }

        internal static string UADataBrowsePresentation_GetText_ListViewLabel
        {
            get
            {
                return ResourceManager.GetString("UADataBrowsePresentation_GetText_ListViewLabel", resourceCulture);
            }
        }

        internal static string UADataBrowsePresentation_GetText_NodesTreeLabel
        {
            get
            {
                return ResourceManager.GetString("UADataBrowsePresentation_GetText_NodesTreeLabel", resourceCulture);
            }
        }

        internal static string UADataBrowsePresentation_GetText_Title
        {
            get
            {
                return ResourceManager.GetString("UADataBrowsePresentation_GetText_Title", resourceCulture);
            }
        }

        internal static string UADataBrowsePresentation_StartNodeId
        {
            get
            {
                return ResourceManager.GetString("UADataBrowsePresentation_StartNodeId", resourceCulture);
            }
        }

        internal static string UAEndpointBrowsePresentation_DiscoveryHostLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointBrowsePresentation_DiscoveryHostLabel", resourceCulture);
            }
        }

        internal static string UAEndpointDialog_Title
        {
            get
            {
                return ResourceManager.GetString("UAEndpointDialog_Title", resourceCulture);
            }
        }

        internal static string UAEndpointNodePresentation_GetTypeName_UAEndpoint
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_GetTypeName_UAEndpoint", resourceCulture);
            }
        }

        internal static string UAHostAndEndpointDialog_Title
        {
            get
            {
                return ResourceManager.GetString("UAHostAndEndpointDialog_Title", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_BrowseNameLabel
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_BrowseNameLabel", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_BrowsePathColumnHeader
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_BrowsePathColumnHeader", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_BrowsePathLabel
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_BrowsePathLabel", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_NodeClassLabel
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_NodeClassLabel", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_NodeIdLabel
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_NodeIdLabel", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_ReferenceTypeLabel
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_ReferenceTypeLabel", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_TypeDefinitionLabel
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_TypeDefinitionLabel", resourceCulture);
            }
        }

        internal static string UANodeNodePresentation_UANodeBrowseNode_TypeName
        {
            get
            {
                return ResourceManager.GetString("UANodeNodePresentation_UANodeBrowseNode_TypeName", resourceCulture);
            }
        }

        internal static string UserIdentityMenuItemText
        {
            get
            {
                return ResourceManager.GetString("UserIdentityMenuItemText", resourceCulture);
            }
        }
    }

    #endregion

    #endregion
}
