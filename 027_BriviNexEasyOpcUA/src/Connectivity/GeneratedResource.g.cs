using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace BriviNex.EasyOpc.UA.Connectivity
{
    // Disable warnings for code style violations.
    #pragma warning disable 0436, 1591

    /// <summary>
    /// String resource.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resource1 {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;
        
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }
        
        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("BriviNex.EasyOpc.UA.Connectivity.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up a localized string similar to (UAAttributePointReadParameters).
        /// </summary>
        internal static string UAAttributePointReadParametersTypeConverter_ConvertTo_UAAttributePointReadParameters {
            get {
                return ResourceManager.GetString("UAAttributePointReadParametersTypeConverter_ConvertTo_UAAttributePointReadParameter" +
                        "s", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to (UAAttributePointSubscribeParameters).
        /// </summary>
        internal static string UAAttributePointSubscribeParametersTypeConverter_ConvertTo_UAAttributePointSubscribeParameters {
            get {
                return ResourceManager.GetString("UAAttributePointSubscribeParametersTypeConverter_ConvertTo_UAAttributePointSubscribeP" +
                        "arameters", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to (UAAttributePointWriteParameters).
        /// </summary>
        internal static string UAAttributePointWriteParametersTypeConverter_ConvertTo_UAAttributePointWriteParameters {
            get {
                return ResourceManager.GetString("UAAttributePointWriteParametersTypeConverter_ConvertTo_UAAttributePointWriteParameter" +
                        "s", resourceCulture);
            }
        }
    }
}
