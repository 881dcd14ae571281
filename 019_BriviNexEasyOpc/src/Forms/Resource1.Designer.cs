using System.CodeDom.Compiler;

namespace BriviNex.EasyOpc.Forms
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
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BriviNex.EasyOpc.Forms.Resource1", typeof(Resource1).Assembly);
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

        internal static string OpcServerDialog_ClsidLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_ClsidLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_ImplementsLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_ImplementsLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_ProgIdLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_ProgIdLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_UrlLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_UrlLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_VendorLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_VendorLabel", resourceCulture);
            }
        }

        internal static string OpcServerDialog_VersionIndependentProgIdLabel
        {
            get
            {
                return ResourceManager.GetString("OpcServerDialog_VersionIndependentProgIdLabel", resourceCulture);
            }
        }

        internal static string ServerDescriptorForm_ReadOnlyTitleFormat
        {
            get
            {
                return ResourceManager.GetString("ServerDescriptorForm_ReadOnlyTitleFormat", resourceCulture);
            }
        }

        internal static string ServerElementContent_GetRichText_TechnologyLabel
        {
            get
            {
                return ResourceManager.GetString("ServerElementContent_GetRichText_TechnologyLabel", resourceCulture);
            }
        }
    }
    #endregion
}
