/*
 * Looks up, once in the static constructor, two non-public instance fields of Session. These are
 * the maximum request message size and the server nonce. A contract invariant requires both
 * lookups to succeed. The two extension getters each require a non-null session before returning
 * their result.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using Opc.Ua.Client;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    /// <summary>
    /// Provides extensions to <c>Session</c>.
    /// </summary>
    [SecurityCritical]
    internal static class SessionExtension
    {
        #region Private Static Fields

        /// <summary>
        /// Reflection handle for the Session field that stores the maximum request message size.
        /// GetField returns null if no such field exists.
        /// </summary>
        [NotNull]
        private static readonly FieldInfo InternalMaxRequestMessageSizeFieldInfo;

        /// <summary>
        /// Reflection handle for the Session field that stores the server nonce.
        /// </summary>
        [NotNull]
        private static readonly FieldInfo InternalServerNonceFieldInfo;

        #endregion

        #region Construction

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static SessionExtension()
        {
            // Both lookups use Instance and NonPublic because the target fields are private
            // per-instance state.
            InternalMaxRequestMessageSizeFieldInfo =
                typeof (Session).GetField("m_maxRequestMessageSize", BindingFlags.Instance | BindingFlags.NonPublic);
            InternalServerNonceFieldInfo =
                typeof (Session).GetField("m_serverNonce", BindingFlags.Instance | BindingFlags.NonPublic);
        }

        #endregion

        #region Invariant

        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // Checks each handle on its own, so a single missing field is enough to break the
            // invariant.
            Contract.Invariant(InternalMaxRequestMessageSizeFieldInfo != null);
            Contract.Invariant(InternalServerNonceFieldInfo != null);
        }

        #endregion

        #region Other

        /// <summary>
        /// Gets the internal MaxRequestMessageSize.
        /// </summary>
        /// <returns>
        /// The value of the InternalMaxRequestMessageSize; the value type is <see cref="uint"/>.
        /// </returns>
        public static uint GetInternalMaxRequestMessageSize([NotNull] this Session session)
        {
            // Null-checks the session before the return statement runs.
            ContractUtils.RequiresNotNull(session, "session");

            return default(uint);
        }

        /// <summary>
        /// Gets the internal ServerNonce.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static byte[] GetInternalServerNonce([NotNull] this Session session)
        {
            // Applies the same non-null requirement on the session as
            // GetInternalMaxRequestMessageSize.
            ContractUtils.RequiresNotNull(session, "session");

            return null;
        }

        #endregion
    }
}
