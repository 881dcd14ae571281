using System;
using System.Collections.Generic;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies controlling of an OPC UA client in case of multiple user tokens.
    /// </summary>
    [Serializable]
    [BaseLib.Annotations.Designable]
    #region Design-Time Support
    #if BASELIBDESIGN
    // No need to specify the editor properly, as we have our own designers
    [System.ComponentModel.Editor("System.Windows.Forms.Design.WindowsFormsComponentEditor, System.Design", typeof(System.ComponentModel.ComponentEditor))]
    #endif
    #endregion // Design-Time Support
    public class UATokenSelectionPolicy
    {
        #region Construction and Destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UATokenSelectionPolicy()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public UATokenSelectionPolicy([JetBrains.Annotations.NotNull] UATokenSelectionPolicy tokenSelectionPolicy)
        {
            if (tokenSelectionPolicy == null)
                throw new ArgumentNullException(nameof(tokenSelectionPolicy));
            // /precondition value != null/
        }

        #endregion

        #region Operators (and helper class)

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([JetBrains.Annotations.CanBeNull] UATokenSelectionPolicy left, [JetBrains.Annotations.CanBeNull] UATokenSelectionPolicy right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        public static bool operator !=([JetBrains.Annotations.CanBeNull] UATokenSelectionPolicy left, [JetBrains.Annotations.CanBeNull] UATokenSelectionPolicy right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Specialized Methods

        /// <summary>
        /// Specialized implementation of "equals" functionality.
        /// </summary>
        public override bool Equals([JetBrains.Annotations.CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UATokenSelectionPolicy) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Auxiliary method for Equals().
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        protected bool MembersEqual([JetBrains.Annotations.NotNull] UATokenSelectionPolicy other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            // /precondition value != null/

            return true;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Returns a function that creates an SDK user identity for the given endpoint, using the best suitable token of the given user identity.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        internal Func<Opc.Ua.IUserIdentity> SelectSdkUserIdentityFunction([JetBrains.Annotations.NotNull] Opc.Ua.EndpointDescription sdkEndpointDescription, [JetBrains.Annotations.NotNull] UAUserIdentity userIdentity)
        {
            List<Opc.Ua.UserTokenType> sdkUserTokenTypes = new List<Opc.Ua.UserTokenType>();
            sdkUserTokenTypes.Add(Opc.Ua.UserTokenType.IssuedToken);
            sdkUserTokenTypes.Add(Opc.Ua.UserTokenType.Certificate);
            sdkUserTokenTypes.Add(Opc.Ua.UserTokenType.UserName);
            sdkUserTokenTypes.Add(Opc.Ua.UserTokenType.Anonymous);
            Dictionary<Opc.Ua.UserTokenType, int> priority = new Dictionary<Opc.Ua.UserTokenType, int>();
            int i = sdkUserTokenTypes.Count;
            foreach (var t in sdkUserTokenTypes)
            {
                priority[t] = i;
                i--;
            }

            var sdkUserTokenPolicies = sdkEndpointDescription.UserIdentityTokens;
            UAUserToken selectedUserToken = null;
            int selectedPriority = 0;
            Opc.Ua.UserTokenPolicy selectedSdkUserTokenPolicy = null;
            foreach (var sdkUserTokenPolicy in sdkUserTokenPolicies)
            {
                Opc.Ua.UserTokenType sdkUserTokenType = sdkUserTokenPolicy.TokenType;
                int currentPriority;
                if (priority.TryGetValue(sdkUserTokenType, out currentPriority) && (currentPriority >= selectedPriority))
                {
                    UAUserToken currentUserToken = null;
                    switch (sdkUserTokenType)
                    {
                        case Opc.Ua.UserTokenType.Anonymous:
                            currentUserToken = userIdentity.AnonymousToken;
                            break;

                        case Opc.Ua.UserTokenType.UserName:
                            currentUserToken = userIdentity.UserNameToken;
                            break;

                        case Opc.Ua.UserTokenType.Certificate:
                            currentUserToken = userIdentity.X509CertificateToken;
                            break;

                        case Opc.Ua.UserTokenType.IssuedToken:
                            if (sdkUserTokenPolicy.IssuedTokenType ==
                                "http://docs.oasis-open.org/wss/oasis-wss-kerberos-token-profile-1.1")
                            {
                                currentUserToken = userIdentity.KerberosToken;
                            }
                            break;
                    }

                    if ((currentUserToken != null) && !currentUserToken.IsNull)
                    {
                        selectedUserToken = currentUserToken;
                        selectedPriority = currentPriority;
                        selectedSdkUserTokenPolicy = sdkUserTokenPolicy;
                    }
                }
            }

            if (selectedUserToken == null) // All of the above attempts failed.
            {
                return () => null;
            }

            return () => selectedUserToken.MakeSdkUserIdentity(sdkEndpointDescription, selectedSdkUserTokenPolicy);
        }

        #endregion
    }
}
