namespace BriviNex.BaseLib.Parsing {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.BaseLib.Parsing.Resource1", typeof(Resource1).Assembly);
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

        /// <summary>
        ///   Looks up a localized string similar to Invalid character escape sequence in element {Element}..
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_BadlyFormedEscape {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_BadlyFormedEscape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The browse path contains an empty element..
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_EmptyElement {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_EmptyElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid characters in browse name in the element {Element}..
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_InvalidBrowseName {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_InvalidBrowseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid characters in reference in the element {Element}..
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_InvalidReference {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_InvalidReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The browse path is not relative (does not start with &apos;.&apos;).
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_NotRelative {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_NotRelative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many parent references in the element {Element}..
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_ReferenceTooDeep {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_ReferenceTooDeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The relative browse path cannot be interpreted as absolute because the base path is null..
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_RelativeWithNoBase {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_RelativeWithNoBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid representation of a parent element reference in the element {Element}. Only the string &apos;..&apos; is supported.
        /// </summary>
        internal static string BrowsePath_FormatErrorMessage_UnknownReference {
            get {
                return ResourceManager.GetString("BrowsePath_FormatErrorMessage_UnknownReference", resourceCulture);
            }
        }
    }
}
