using System.Diagnostics.CodeAnalysis;

namespace BriviNex.EasyOpc.UA.Forms
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BriviNex.EasyOpc.UA.Forms.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static string UAEndpointNodePresentation_ApplicationTypeLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_ApplicationTypeLabel", resourceCulture);
            }
        }

        internal static string UAEndpointNodePresentation_ApplicationUriLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_ApplicationUriLabel", resourceCulture);
            }
        }

        internal static string UAEndpointNodePresentation_DiscoveryProfileUriLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_DiscoveryProfileUriLabel", resourceCulture);
            }
        }

        internal static string UAEndpointNodePresentation_DiscoveryUriLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_DiscoveryUriLabel", resourceCulture);
            }
        }

        internal static string UAEndpointNodePresentation_GatewayUriLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_GatewayUriLabel", resourceCulture);
            }
        }

        internal static string UAEndpointNodePresentation_ProductUriLabel
        {
            get
            {
                return ResourceManager.GetString("UAEndpointNodePresentation_ProductUriLabel", resourceCulture);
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

        internal static string UABrowsePointServiceNodePresentation_HostsNodeName
        {
            get
            {
                return ResourceManager.GetString("UABrowsePointServiceNodePresentation_HostsNodeName", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_Description
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_Description", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_DiagnosticsSummary
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_DiagnosticsSummary", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_ErrorCode
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_ErrorCode", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_Exception
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_Exception", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_ServerTimestamp
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_ServerTimestamp", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_SourceTimestamp
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_SourceTimestamp", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_StatusCode
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_StatusCode", resourceCulture);
            }
        }

        internal static string UALiveDataView_ColumnHeaderText_Value
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_ColumnHeaderText_Value", resourceCulture);
            }
        }

        internal static string UALiveDataView_SubItemFormat_ErrorCode
        {
            get
            {
                return ResourceManager.GetString("UALiveDataView_SubItemFormat_ErrorCode", resourceCulture);
            }
        }
    }
}
