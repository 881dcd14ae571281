using System.CodeDom.Compiler;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    #region Resource

    /// <summary>
    ///   Provides access to localized resources
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCode]
    internal class Resource1
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BriviNex.EasyOpc.Forms.Browsing.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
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

        internal static string ComputersNodeName
        {
            get
            {
                return ResourceManager.GetString("ComputersNodeName", resourceCulture);
            }
        }

        internal static string DescriptionColumnTitle
        {
            get
            {
                return ResourceManager.GetString("DescriptionColumnTitle", resourceCulture);
            }
        }

        internal static string OpcBrowseDialog_ElementTypeFallbackDisplayNameFormat
        {
            get
            {
                return ResourceManager.GetString("OpcBrowseDialog_ElementTypeFallbackDisplayNameFormat", resourceCulture);
            }
        }

        internal static string OpcBrowseDialog_TitleFormat
        {
            get
            {
                return ResourceManager.GetString("OpcBrowseDialog_TitleFormat", resourceCulture);
            }
        }

        internal static string OpcBrowsePresentation_NameCaption
        {
            get
            {
                return ResourceManager.GetString("OpcBrowsePresentation_NameCaption", resourceCulture);
            }
        }

        internal static string OpcComputerAndServerDialog_NodeInformationLabel
        {
            get
            {
                return ResourceManager.GetString("OpcComputerAndServerDialog_NodeInformationLabel", resourceCulture);
            }
        }

        internal static string OpcComputerAndServerDialog_ServerFamiliesLabel
        {
            get
            {
                return ResourceManager.GetString("OpcComputerAndServerDialog_ServerFamiliesLabel", resourceCulture);
            }
        }

        internal static string OpcComputerAndServerDialog_ServerListLabel
        {
            get
            {
                return ResourceManager.GetString("OpcComputerAndServerDialog_ServerListLabel", resourceCulture);
            }
        }

        internal static string OpcComputerAndServerDialog_Title
        {
            get
            {
                return ResourceManager.GetString("OpcComputerAndServerDialog_Title", resourceCulture);
            }
        }

        internal static string OpcComputerBrowseNodeContent_GetRichText_TechnologiesLabel
        {
            get
            {
                return ResourceManager.GetString("OpcComputerBrowseNodeContent_GetRichText_TechnologiesLabel", resourceCulture);
            }
        }

        internal static string OpcComputerNodePresentation_GetTypeName_OpcComputer
        {
            get
            {
                return ResourceManager.GetString("OpcComputerNodePresentation_GetTypeName_OpcComputer", resourceCulture);
            }
        }

        internal static string OpcServerDialog_LocationLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_LocationLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_NodeInformationLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_NodeInformationLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_ServerFamiliesLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_ServerFamiliesLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_ServerListLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_ServerListLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_Title
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_Title", resourceCulture);
            }
        }

        internal static string ServerNodePresentation_GetTypeName_ServerBrowseNode
        {
            get
            {
                return ResourceManager.GetString("ServerNodePresentation_GetTypeName_ServerBrowseNode", resourceCulture);
            }
        }
    }
    #endregion
}
