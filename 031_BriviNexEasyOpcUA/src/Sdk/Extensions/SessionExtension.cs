/*
 * Reads two non-public instance fields of the OPC UA client Session through reflection. Each
 * FieldInfo is looked up once in the static constructor and reused on every call, so a field is
 * read without widening its access.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using JetBrains.Annotations;
using Opc.Ua.Client;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    [System.Security.SecurityCritical]
    internal static class SessionExtension
    {
        [NotNull]
        private static readonly FieldInfo InternalMaxRequestMessageSizeFieldInfo;
        [NotNull]
        private static readonly FieldInfo InternalServerNonceFieldInfo;

        /// <summary>
        /// The lookups depend on these exact private field names inside Session. The getters below
        /// use the stored FieldInfo without checking it again.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static SessionExtension()
        {
            var internalMaxRequestMessageSizeFieldInfo = typeof(Session).GetField("m_maxRequestMessageSize", BindingFlags.Instance | BindingFlags.NonPublic);
            Contract.Assume(internalMaxRequestMessageSizeFieldInfo != null);
            InternalMaxRequestMessageSizeFieldInfo = internalMaxRequestMessageSizeFieldInfo;

            var internalServerNonceFieldInfo = typeof(Session).GetField("m_serverNonce", BindingFlags.Instance | BindingFlags.NonPublic);
            Contract.Assume(internalServerNonceFieldInfo != null);
            InternalServerNonceFieldInfo = internalServerNonceFieldInfo;
        }

        /// <summary>
        /// Unboxes the boxed field value, so the field must hold a uint; a value of any other type
        /// makes the cast throw.
        /// </summary>
        public static uint GetInternalMaxRequestMessageSize([NotNull] this Session session)
        {
            var value = InternalMaxRequestMessageSizeFieldInfo.GetValue(session);
            Contract.Assume(value != null);
            return (uint)value;
        }

        /// <summary>
        /// Returns the field's current array reference as it is, or null when the field holds none.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static byte[] GetInternalServerNonce([NotNull] this Session session)
        {
            var value = InternalServerNonceFieldInfo.GetValue(session);
            return (byte[])value;
        }
    }
}
