using System.CodeDom.Compiler;

namespace BriviNex.EasyOpc.Design.DataAccess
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

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new System.Resources.ResourceManager("BriviNex.EasyOpc.Design.DataAccess.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        internal static string DABinderDesigner_GetExtendeeVerbs_BindToItem
        {
            get { return ResourceManager.GetString("DABinderDesigner_GetExtendeeVerbs_BindToItem", resourceCulture); }
        }

        internal static string DABinderDesigner_GetExtendeeVerbs_BindToProperty
        {
            get { return ResourceManager.GetString("DABinderDesigner_GetExtendeeVerbs_BindToProperty", resourceCulture); }
        }

        internal static string DABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption
        {
            get { return ResourceManager.GetString("DABinderDesigner_ConvertToPointBindingsHandler_MessageBoxCaption", resourceCulture); }
        }

        internal static string DABinderDesigner_ConvertToPointBindingsHandler_NoBindingExtender
        {
            get { return ResourceManager.GetString("DABinderDesigner_ConvertToPointBindingsHandler_NoBindingExtender", resourceCulture); }
        }

        internal static string DABinderDesigner_ConvertToPointBindingsHandler_NoSinglePointBinder
        {
            get { return ResourceManager.GetString("DABinderDesigner_ConvertToPointBindingsHandler_NoSinglePointBinder", resourceCulture); }
        }

        internal static string DABinderDesigner_ConvertToPointBindingsHandler_ConvertedTextFormat
        {
            get { return ResourceManager.GetString("DABinderDesigner_ConvertToPointBindingsHandler_ConvertedTextFormat", resourceCulture); }
        }

        internal static string DABinderDesigner_DABinderDesigner_Convert_to_point_bindings
        {
            get { return ResourceManager.GetString("DABinderDesigner_DABinderDesigner_Convert_to_point_bindings", resourceCulture); }
        }
    }
    #endregion
}
