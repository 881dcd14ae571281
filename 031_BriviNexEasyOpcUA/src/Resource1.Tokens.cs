namespace BriviNex.EasyOpc.UA {

    // The messages of the user token classes (Resource1.resx).
    internal partial class Resource1 {

        internal static string UAAnonymousToken_MakeSdkUserIdentity_NotConfigured {
            get {
                return ResourceManager.GetString("UAAnonymousToken_MakeSdkUserIdentity_NotConfigured", resourceCulture);
            }
        }

        internal static string UAKerberosToken_MakeSdkUserIdentity_IssuerEndpointUrl_Null {
            get {
                return ResourceManager.GetString("UAKerberosToken_MakeSdkUserIdentity_IssuerEndpointUrl_Null", resourceCulture);
            }
        }

        internal static string UAKerberosToken_MakeSdkUserIdentity_NotConfigured {
            get {
                return ResourceManager.GetString("UAKerberosToken_MakeSdkUserIdentity_NotConfigured", resourceCulture);
            }
        }
    }
}
