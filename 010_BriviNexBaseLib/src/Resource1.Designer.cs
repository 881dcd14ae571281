namespace BriviNex.BaseLib {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.BaseLib.Resource1", typeof(Resource1).Assembly);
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

        internal static string BranchFrontEndConverter_ConvertTo_NotABranchFrontEnd {
            get {
                return ResourceManager.GetString("BranchFrontEndConverter_ConvertTo_NotABranchFrontEnd", resourceCulture);
            }
        }

        internal static string LeafFrontEndConverter_ConvertTo_NotALeafFrontEnd {
            get {
                return ResourceManager.GetString("LeafFrontEndConverter_ConvertTo_NotALeafFrontEnd", resourceCulture);
            }
        }

        internal static string NodeCollectionConverter_ConvertTo_NotANodeCollection {
            get {
                return ResourceManager.GetString("NodeCollectionConverter_ConvertTo_NotANodeCollection", resourceCulture);
            }
        }

        internal static string BranchFrontEnd_AddBranchBackEnd_BranchBackEndNull {
            get {
                return ResourceManager.GetString("BranchFrontEnd_AddBranchBackEnd_BranchBackEndNull", resourceCulture);
            }
        }

        internal static string BranchFrontEnd_AddLeafBackEnd_BranchBackEndNull {
            get {
                return ResourceManager.GetString("BranchFrontEnd_AddLeafBackEnd_BranchBackEndNull", resourceCulture);
            }
        }

        internal static string BranchFrontEnd_RemoveBranchBackEnd_BranchBackEndNull {
            get {
                return ResourceManager.GetString("BranchFrontEnd_RemoveBranchBackEnd_BranchBackEndNull", resourceCulture);
            }
        }

        internal static string BranchFrontEnd_RemoveLeafBackEnd_BranchBackEndNull {
            get {
                return ResourceManager.GetString("BranchFrontEnd_RemoveLeafBackEnd_BranchBackEndNull", resourceCulture);
            }
        }
    }
}
