namespace BriviNex.BaseLib.ComponentModel {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.BaseLib.ComponentModel.Resource1", typeof(Resource1).Assembly);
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
        
        internal static string EventSource_AddHandler_DelegateMethod_Null {
            get {
                return ResourceManager.GetString("EventSource_AddHandler_DelegateMethod_Null", resourceCulture);
            }
        }
        
        internal static string ExtenderProviderException_DefaultMessage {
            get {
                return ResourceManager.GetString("ExtenderProviderException_DefaultMessage", resourceCulture);
            }
        }

        internal static string ExtenderPropertyLinkingTarget_GetValue_Failure {
            get {
                return ResourceManager.GetString("ExtenderPropertyLinkingTarget_GetValue_Failure", resourceCulture);
            }
        }
        
        internal static string ExtenderPropertyLinkingTarget_SetValue_Failure {
            get {
                return ResourceManager.GetString("ExtenderPropertyLinkingTarget_SetValue_Failure", resourceCulture);
            }
        }
        
        internal static string MemberLinkingException_DefaultMessage {
            get {
                return ResourceManager.GetString("MemberLinkingException_DefaultMessage", resourceCulture);
            }
        }
        
        internal static string ObjectMemberLinkingTarget_GetValue_Failure {
            get {
                return ResourceManager.GetString("ObjectMemberLinkingTarget_GetValue_Failure", resourceCulture);
            }
        }
        
        internal static string ObjectMemberLinkingTarget_SetValue_Failure {
            get {
                return ResourceManager.GetString("ObjectMemberLinkingTarget_SetValue_Failure", resourceCulture);
            }
        }
        
        internal static string TargetAccessException_DefaultMessage {
            get {
                return ResourceManager.GetString("TargetAccessException_DefaultMessage", resourceCulture);
            }
        }
        
        internal static string ValueTarget_DetermineMemberDataType_ObjectType_Null {
            get {
                return ResourceManager.GetString("ValueTarget_DetermineMemberDataType_ObjectType_Null", resourceCulture);
            }
        }
        
        internal static string ValueTarget_DetermineMemberDataType_TargetComponent_Null {
            get {
                return ResourceManager.GetString("ValueTarget_DetermineMemberDataType_TargetComponent_Null", resourceCulture);
            }
        }
    }
}
