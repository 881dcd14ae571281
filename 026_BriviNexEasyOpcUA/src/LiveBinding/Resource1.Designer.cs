using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace BriviNex.EasyOpc.UA.LiveBinding
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resource1
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("BriviNex.EasyOpc.UA.LiveBinding.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string UABinder_Bind_InvalidBindingType
        {
            get
            {
                return ResourceManager.GetString("UABinder_Bind_InvalidBindingType", resourceCulture);
            }
        }

        internal static string UABinder_CreateBinding_InvalidBindingType
        {
            get
            {
                return ResourceManager.GetString("UABinder_CreateBinding_InvalidBindingType", resourceCulture);
            }
        }

        internal static string UABinder_Read_NotOnline
        {
            get
            {
                return ResourceManager.GetString("UABinder_Read_NotOnline", resourceCulture);
            }
        }

        internal static string UABinder_Subscribe_NotOnline
        {
            get
            {
                return ResourceManager.GetString("UABinder_Subscribe_NotOnline", resourceCulture);
            }
        }

        internal static string UABinder_Write_NotOnline
        {
            get
            {
                return ResourceManager.GetString("UABinder_Write_NotOnline", resourceCulture);
            }
        }

        internal static string UABindingGroup_ExecuteRead_OnlineBinder_Null
        {
            get
            {
                return ResourceManager.GetString("UABindingGroup_ExecuteRead_OnlineBinder_Null", resourceCulture);
            }
        }

        internal static string UABindingGroup_ExecuteSubscribe_OnlineBinder_Null
        {
            get
            {
                return ResourceManager.GetString("UABindingGroup_ExecuteSubscribe_OnlineBinder_Null", resourceCulture);
            }
        }

        internal static string UABindingGroup_ExecuteWrite_OnlineBinder_Null
        {
            get
            {
                return ResourceManager.GetString("UABindingGroup_ExecuteWrite_OnlineBinder_Null", resourceCulture);
            }
        }

        internal static string UABindingGroup_ReadEventHandler_OnlineBinder_Null
        {
            get
            {
                return ResourceManager.GetString("UABindingGroup_ReadEventHandler_OnlineBinder_Null", resourceCulture);
            }
        }

        internal static string UABindingGroup_WriteEventHandler_OnlineBinder_Null
        {
            get
            {
                return ResourceManager.GetString("UABindingGroup_WriteEventHandler_OnlineBinder_Null", resourceCulture);
            }
        }

        internal static string UADataBinding_ExecuteRead_CurrentMapper_Null
        {
            get
            {
                return ResourceManager.GetString("UADataBinding_ExecuteRead_CurrentMapper_Null", resourceCulture);
            }
        }

        internal static string UADataBinding_ExecuteWrite_CurrentMapper_Null
        {
            get
            {
                return ResourceManager.GetString("UADataBinding_ExecuteWrite_CurrentMapper_Null", resourceCulture);
            }
        }

        internal static string UADataBinding_ReadEventHandler_CurrentMapper_Null
        {
            get
            {
                return ResourceManager.GetString("UADataBinding_ReadEventHandler_CurrentMapper_Null", resourceCulture);
            }
        }

        internal static string UADataBinding_WriteEventHandler_CurrentMapper_Null
        {
            get
            {
                return ResourceManager.GetString("UADataBinding_WriteEventHandler_CurrentMapper_Null", resourceCulture);
            }
        }
    }
}
