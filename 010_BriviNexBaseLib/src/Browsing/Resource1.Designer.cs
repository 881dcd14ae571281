namespace BriviNex.BaseLib.Browsing {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.BaseLib.Browsing.Resource1", typeof(Resource1).Assembly);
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

        internal static string BrowsePath_AppendBrowseName_InvalidBrowseName {
            get {
                return ResourceManager.GetString("BrowsePath_AppendBrowseName_InvalidBrowseName", resourceCulture);
            }
        }

        internal static string BrowsePath_EscapeBrowseName_InvalidBrowseName {
            get {
                return ResourceManager.GetString("BrowsePath_EscapeBrowseName_InvalidBrowseName", resourceCulture);
            }
        }

        internal static string BrowsePathConverter_ConvertTo_NotABrowsePath {
            get {
                return ResourceManager.GetString("BrowsePathConverter_ConvertTo_NotABrowsePath", resourceCulture);
            }
        }

        internal static string ComputerBrowseable_ComputerNameCannotBeEmpty {
            get {
                return ResourceManager.GetString("ComputerBrowseable_ComputerNameCannotBeEmpty", resourceCulture);
            }
        }

        internal static string ComputerBrowseable_NetworkDomainNameCannotBeEmpty {
            get {
                return ResourceManager.GetString("ComputerBrowseable_NetworkDomainNameCannotBeEmpty", resourceCulture);
            }
        }
    }
}
