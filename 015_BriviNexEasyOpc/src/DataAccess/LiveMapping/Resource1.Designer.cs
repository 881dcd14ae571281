namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource1
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.DataAccess.LiveMapping.Resource1", typeof(Resource1).Assembly);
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

        internal static string DAClientItemMapping_MappingSource_CurrentlySubscribed
        {
            get
            {
                return ResourceManager.GetString("DAClientItemMapping_MappingSource_CurrentlySubscribed", resourceCulture);
            }
        }

        internal static string DAClientMapper_ItemMissingGroupParameters
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_ItemMissingGroupParameters", resourceCulture);
            }
        }

        internal static string DAClientMapper_ItemMissingNodeDescriptor
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_ItemMissingNodeDescriptor", resourceCulture);
            }
        }

        internal static string DAClientMapper_ItemMissingReadParameters
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_ItemMissingReadParameters", resourceCulture);
            }
        }

        internal static string DAClientMapper_ItemMissingServerDescriptor
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_ItemMissingServerDescriptor", resourceCulture);
            }
        }

        internal static string DAClientMapper_PropertyMissingNodeDescriptor
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_PropertyMissingNodeDescriptor", resourceCulture);
            }
        }

        internal static string DAClientMapper_PropertyMissingServerDescriptor
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_PropertyMissingServerDescriptor", resourceCulture);
            }
        }

        internal static string DAClientMapper_Write_ImproperCombinationOfMappings
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_Write_ImproperCombinationOfMappings", resourceCulture);
            }
        }

        internal static string DAClientMapper_Write_MoreThanOneQualityMapping
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_Write_MoreThanOneQualityMapping", resourceCulture);
            }
        }

        internal static string DAClientMapper_Write_MoreThanOneTimestampMapping
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_Write_MoreThanOneTimestampMapping", resourceCulture);
            }
        }

        internal static string DAClientMapper_Write_MoreThanOneValueMapping
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_Write_MoreThanOneValueMapping", resourceCulture);
            }
        }

        internal static string DAClientMapper_Write_MoreThanOneVtqMapping
        {
            get
            {
                return ResourceManager.GetString("DAClientMapper_Write_MoreThanOneVtqMapping", resourceCulture);
            }
        }
    }
}
