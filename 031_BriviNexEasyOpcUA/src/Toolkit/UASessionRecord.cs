namespace BriviNex.EasyOpc.UA.Toolkit {
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Security.SecuritySafeCritical]
    [System.CLSCompliant(false)]
    public class UASessionRecord {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.CLSCompliant(false)]
        public UASessionRecord([JetBrains.Annotations.NotNullAttribute] ToolkitSession sdkSession, [JetBrains.Annotations.NotNullAttribute] System.Func<Opc.Ua.IUserIdentity> sdkUserIdentityFunction) {
#if CONTRACTS_FULL
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(sdkSession != null, "sdkSession");
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(sdkUserIdentityFunction != null, "sdkUserIdentityFunction");
#endif

            this.SdkSession = sdkSession;
            this.SdkUserIdentityFunction = sdkUserIdentityFunction;
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [System.CLSCompliant(false)]
        [JetBrains.Annotations.NotNullAttribute]
        public ToolkitSession SdkSession {
            get;
            private set;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [JetBrains.Annotations.NotNullAttribute]
        protected System.Func<Opc.Ua.IUserIdentity> SdkUserIdentityFunction {
            get;
            private set;
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public System.Exception MakeSdkUserIdentity([JetBrains.Annotations.CanBeNullAttribute] out Opc.Ua.IUserIdentity sdkUserIdentity) {
            return MakeSdkUserIdentity(SdkUserIdentityFunction, out sdkUserIdentity);
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.CLSCompliant(false)]
        public static System.Exception MakeSdkUserIdentity([JetBrains.Annotations.NotNullAttribute] System.Func<Opc.Ua.IUserIdentity> sdkUserIdentityFunction, [JetBrains.Annotations.CanBeNullAttribute] out Opc.Ua.IUserIdentity sdkUserIdentity) {
#if CONTRACTS_FULL
            System.Diagnostics.Contracts.Contract.Requires<System.ArgumentNullException>(sdkUserIdentityFunction != null, "sdkUserIdentityFunction");
#endif

            sdkUserIdentity = null;
            try {
                sdkUserIdentity = sdkUserIdentityFunction();
            }
            catch (System.Exception x_exception) {
                // Exception accepted here - we are converting to out parameter
                return x_exception;
            }

            return null;
        }
    }
}
