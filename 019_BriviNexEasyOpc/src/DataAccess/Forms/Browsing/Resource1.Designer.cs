using System.CodeDom.Compiler;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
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
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BriviNex.EasyOpc.DataAccess.Forms.Browsing.Resource1", typeof(Resource1).Assembly);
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

        internal static string DAItemBrowsePresentation_GetText_Server
        {
            get
            {
                return ResourceManager.GetString("DAItemBrowsePresentation_GetText_Server", resourceCulture);
            }
        }

        internal static string DAItemNodePresentation_GetTypeName_DANodeBrowseNode
        {
            get
            {
                return ResourceManager.GetString("DAItemNodePresentation_GetTypeName_DANodeBrowseNode", resourceCulture);
            }
        }

        internal static string DAPropertyBrowsePresentation_GetText_NodePathLabel
        {
            get
            {
                return ResourceManager.GetString("DAPropertyBrowsePresentation_GetText_NodePathLabel", resourceCulture);
            }
        }

        internal static string DAPropertyBrowsePresentation_GetText_Server
        {
            get
            {
                return ResourceManager.GetString("DAPropertyBrowsePresentation_GetText_Server", resourceCulture);
            }
        }

        internal static string DAPropertyNodePresentation_GetTypeName_DAPropertyBrowseNode
        {
            get
            {
                return ResourceManager.GetString("DAPropertyNodePresentation_GetTypeName_DAPropertyBrowseNode", resourceCulture);
            }
        }

        internal static string DataTypeColumnTitle
        {
            get
            {
                return ResourceManager.GetString("DataTypeColumnTitle", resourceCulture);
            }
        }

        internal static string DescriptionColumnTitle
        {
            get
            {
                return ResourceManager.GetString("DescriptionColumnTitle", resourceCulture);
            }
        }

        internal static string NameColumnTitle
        {
            get
            {
                return ResourceManager.GetString("NameColumnTitle", resourceCulture);
            }
        }

        internal static string OpcDAItemDialog_BranchTreeLabel
        {
            get
            {
                return ResourceManager.GetString("OpcDAItemDialog_BranchTreeLabel", resourceCulture);
            }
        }

        internal static string OpcDAItemDialog_ItemIDBoxLabel
        {
            get
            {
                return ResourceManager.GetString("OpcDAItemDialog_ItemIDBoxLabel", resourceCulture);
            }
        }

        internal static string OpcDAItemDialog_LeafListLabel
        {
            get
            {
                return ResourceManager.GetString("OpcDAItemDialog_LeafListLabel", resourceCulture);
            }
        }

        internal static string OpcDAItemDialog_RootElementText
        {
            get
            {
                return ResourceManager.GetString("OpcDAItemDialog_RootElementText", resourceCulture);
            }
        }

        internal static string OpcDAItemDialog_Title
        {
            get
            {
                return ResourceManager.GetString("OpcDAItemDialog_Title", resourceCulture);
            }
        }

        internal static string OpcDAPropertyDialog_ItemIDLabel
        {
            get
            {
                return ResourceManager.GetString("OpcDAPropertyDialog_ItemIDLabel", resourceCulture);
            }
        }

        internal static string OpcDAPropertyDialog_PropertyListLabel
        {
            get
            {
                return ResourceManager.GetString("OpcDAPropertyDialog_PropertyListLabel", resourceCulture);
            }
        }

        internal static string OpcDAPropertyDialog_Title
        {
            get
            {
                return ResourceManager.GetString("OpcDAPropertyDialog_Title", resourceCulture);
            }
        }

        internal static string PropertyIdColumnTitle
        {
            get
            {
                return ResourceManager.GetString("PropertyIdColumnTitle", resourceCulture);
            }
        }

        internal static string QualifiedNameColumnTitle
        {
            get
            {
                return ResourceManager.GetString("QualifiedNameColumnTitle", resourceCulture);
            }
        }
    }
    #endregion
}
