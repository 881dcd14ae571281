namespace BriviNex.EasyOpc.UA.Design
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                if (ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("BriviNex.EasyOpc.UA.Design.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string UABinderDesigner_BindToData_Binder_Null
        {
            get { return ResourceManager.GetString("UABinderDesigner_BindToData_Binder_Null", resourceCulture); }
        }

        internal static string UABinderDesigner_ConvertToPointBindingsHandler_Binder_Null
        {
            get { return ResourceManager.GetString("UABinderDesigner_ConvertToPointBindingsHandler_Binder_Null", resourceCulture); }
        }

        internal static string UABinderDesigner_ConvertToPointBindingsHandler_ConvertedTextFormat
        {
            get { return ResourceManager.GetString("UABinderDesigner_ConvertToPointBindingsHandler_ConvertedTextFormat", resourceCulture); }
        }

        internal static string UABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption
        {
            get { return ResourceManager.GetString("UABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption", resourceCulture); }
        }

        internal static string UABinderDesigner_ConvertToPointBindingsHandler_NoBindingExtender
        {
            get { return ResourceManager.GetString("UABinderDesigner_ConvertToPointBindingsHandler_NoBindingExtender", resourceCulture); }
        }

        internal static string UABinderDesigner_ConvertToPointBindingsHandler_NoSinglePointBinder
        {
            get { return ResourceManager.GetString("UABinderDesigner_ConvertToPointBindingsHandler_NoSinglePointBinder", resourceCulture); }
        }

        internal static string UABinderDesigner_GetExtendeeVerbs_BindToData
        {
            get { return ResourceManager.GetString("UABinderDesigner_GetExtendeeVerbs_BindToData", resourceCulture); }
        }

        internal static string UABinderDesigner_UABinderDesigner_Convert_to_point_bindings
        {
            get { return ResourceManager.GetString("UABinderDesigner_UABinderDesigner_Convert_to_point_bindings", resourceCulture); }
        }
    }
}
