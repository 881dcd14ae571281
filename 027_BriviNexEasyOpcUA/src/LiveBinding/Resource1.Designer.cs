namespace BriviNex.EasyOpc.UA.LiveBinding {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource1 {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.EasyOpc.UA.LiveBinding.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string UABinder_Bind_InvalidBindingType {
            get {
                return ResourceManager.GetString("UABinder_Bind_InvalidBindingType", resourceCulture);
            }
        }
        
        internal static string UABinder_CreateBinding_InvalidBindingType {
            get {
                return ResourceManager.GetString("UABinder_CreateBinding_InvalidBindingType", resourceCulture);
            }
        }

        internal static string UABinder_Read_NotOnline {
            get {
                return ResourceManager.GetString("UABinder_Read_NotOnline", resourceCulture);
            }
        }

        internal static string UABinder_Subscribe_NotOnline {
            get {
                return ResourceManager.GetString("UABinder_Subscribe_NotOnline", resourceCulture);
            }
        }

        internal static string UABinder_Write_NotOnline {
            get {
                return ResourceManager.GetString("UABinder_Write_NotOnline", resourceCulture);
            }
        }

        internal static string UABindingGroup_ExecuteRead_OnlineBinder_Null {
            get {
                return ResourceManager.GetString("UABindingGroup_ExecuteRead_OnlineBinder_Null", resourceCulture);
            }
        }
        
        internal static string UABindingGroup_ExecuteSubscribe_OnlineBinder_Null {
            get {
                return ResourceManager.GetString("UABindingGroup_ExecuteSubscribe_OnlineBinder_Null", resourceCulture);
            }
        }

        internal static string UABindingGroup_ExecuteWrite_OnlineBinder_Null {
            get {
                return ResourceManager.GetString("UABindingGroup_ExecuteWrite_OnlineBinder_Null", resourceCulture);
            }
        }
        
        internal static string UABindingGroup_ReadEventHandler_OnlineBinder_Null {
            get {
                return ResourceManager.GetString("UABindingGroup_ReadEventHandler_OnlineBinder_Null", resourceCulture);
            }
        }
        
        internal static string UABindingGroup_WriteEventHandler_OnlineBinder_Null {
            get {
                return ResourceManager.GetString("UABindingGroup_WriteEventHandler_OnlineBinder_Null", resourceCulture);
            }
        }
        
        internal static string UADataBinding_ExecuteRead_CurrentMapper_Null {
            get {
                return ResourceManager.GetString("UADataBinding_ExecuteRead_CurrentMapper_Null", resourceCulture);
            }
        }
        
        internal static string UADataBinding_ExecuteWrite_CurrentMapper_Null {
            get {
                return ResourceManager.GetString("UADataBinding_ExecuteWrite_CurrentMapper_Null", resourceCulture);
            }
        }
        
        internal static string UADataBinding_ReadEventHandler_CurrentMapper_Null {
            get {
                return ResourceManager.GetString("UADataBinding_ReadEventHandler_CurrentMapper_Null", resourceCulture);
            }
        }
        
        internal static string UADataBinding_WriteEventHandler_CurrentMapper_Null {
            get {
                return ResourceManager.GetString("UADataBinding_WriteEventHandler_CurrentMapper_Null", resourceCulture);
            }
        }
    }
}
