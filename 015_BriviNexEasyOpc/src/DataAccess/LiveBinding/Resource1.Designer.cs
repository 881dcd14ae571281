namespace BriviNex.EasyOpc.DataAccess.LiveBinding
{
    /// <summary>
    /// The messages of the OPC-DA live binding classes.
    /// </summary>
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.DataAccess.LiveBinding.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        internal static string DABinder_Bind_InvalidBindingType
        {
            get { return ResourceManager.GetString("DABinder_Bind_InvalidBindingType", resourceCulture); }
        }

        internal static string DABinder_CreateBinding_InvalidBindingType
        {
            get { return ResourceManager.GetString("DABinder_CreateBinding_InvalidBindingType", resourceCulture); }
        }

        internal static string DABinder_Get_NotOnline
        {
            get { return ResourceManager.GetString("DABinder_Get_NotOnline", resourceCulture); }
        }

        internal static string DABinder_Read_NotOnline
        {
            get { return ResourceManager.GetString("DABinder_Read_NotOnline", resourceCulture); }
        }

        internal static string DABinder_Subscribe_NotOnline
        {
            get { return ResourceManager.GetString("DABinder_Subscribe_NotOnline", resourceCulture); }
        }

        internal static string DABinder_Write_NotOnline
        {
            get { return ResourceManager.GetString("DABinder_Write_NotOnline", resourceCulture); }
        }

        internal static string DABindingGroup_ExecuteGet_OnlineBinder_Null
        {
            get { return ResourceManager.GetString("DABindingGroup_ExecuteGet_OnlineBinder_Null", resourceCulture); }
        }

        internal static string DABindingGroup_ExecuteRead_OnlineBinder_Null
        {
            get { return ResourceManager.GetString("DABindingGroup_ExecuteRead_OnlineBinder_Null", resourceCulture); }
        }

        internal static string DABindingGroup_ExecuteSubscribe_OnlineBinder_Null
        {
            get { return ResourceManager.GetString("DABindingGroup_ExecuteSubscribe_OnlineBinder_Null", resourceCulture); }
        }

        internal static string DABindingGroup_ExecuteWrite_OnlineBinder_Null
        {
            get { return ResourceManager.GetString("DABindingGroup_ExecuteWrite_OnlineBinder_Null", resourceCulture); }
        }
    } // Resource1
}
