namespace BriviNex.BaseLib.Console {
    using System;
    
    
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.BaseLib.Console.Resource1", typeof(Resource1).Assembly);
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
        
        internal static string ArrayIndexFormat {
            get {
                return ResourceManager.GetString("ArrayIndexFormat", resourceCulture);
            }
        }
        
        internal static string ChoiceItemFormat {
            get {
                return ResourceManager.GetString("ChoiceItemFormat", resourceCulture);
            }
        }
        
        internal static string ChoicesFullPromptFormat {
            get {
                return ResourceManager.GetString("ChoicesFullPromptFormat", resourceCulture);
            }
        }
        
        internal static string ChoicesSeparator {
            get {
                return ResourceManager.GetString("ChoicesSeparator", resourceCulture);
            }
        }
        
        internal static string ConsoleDialog_SelectEnum_NoFields {
            get {
                return ResourceManager.GetString("ConsoleDialog_SelectEnum_NoFields", resourceCulture);
            }
        }
        
        internal static string EnumFieldFormat {
            get {
                return ResourceManager.GetString("EnumFieldFormat", resourceCulture);
            }
        }
        
        internal static string InputPromptNoDefault {
            get {
                return ResourceManager.GetString("InputPromptNoDefault", resourceCulture);
            }
        }
        
        internal static string InputPromptWithDefault {
            get {
                return ResourceManager.GetString("InputPromptWithDefault", resourceCulture);
            }
        }
        
        internal static string MenuItemLine {
            get {
                return ResourceManager.GetString("MenuItemLine", resourceCulture);
            }
        }
        
        internal static string NoChoiceKey {
            get {
                return ResourceManager.GetString("NoChoiceKey", resourceCulture);
            }
        }
        
        internal static string NoChoiceValue {
            get {
                return ResourceManager.GetString("NoChoiceValue", resourceCulture);
            }
        }
        
        internal static string NullValueText {
            get {
                return ResourceManager.GetString("NullValueText", resourceCulture);
            }
        }
        
        internal static string OtherValueFormat {
            get {
                return ResourceManager.GetString("OtherValueFormat", resourceCulture);
            }
        }
        
        internal static string PerformActionTitle {
            get {
                return ResourceManager.GetString("PerformActionTitle", resourceCulture);
            }
        }
        
        internal static string SelectMenuItemFormat {
            get {
                return ResourceManager.GetString("SelectMenuItemFormat", resourceCulture);
            }
        }
        
        internal static string StringValueFormat {
            get {
                return ResourceManager.GetString("StringValueFormat", resourceCulture);
            }
        }
        
        internal static string ValueFormatNoType {
            get {
                return ResourceManager.GetString("ValueFormatNoType", resourceCulture);
            }
        }
        
        internal static string ValueFormatWithType {
            get {
                return ResourceManager.GetString("ValueFormatWithType", resourceCulture);
            }
        }
        
        internal static string YesChoiceKey {
            get {
                return ResourceManager.GetString("YesChoiceKey", resourceCulture);
            }
        }
        
        internal static string YesChoiceValue {
            get {
                return ResourceManager.GetString("YesChoiceValue", resourceCulture);
            }
        }
    }
}
