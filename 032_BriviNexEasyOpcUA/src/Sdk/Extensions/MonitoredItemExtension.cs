/*
 * Caches reflection access to a non-public field of MonitoredItem. The static constructor looks up
 * the instance field m_attributesModified once, and the contract invariant states that the lookup
 * must have found it. The extension method checks only that the item is non-null.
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
    /// Provides extensions to <c>MonitoredItem</c>.
    /// </summary>
    [SecurityCritical]
    internal static class MonitoredItemExtension
    {
        #region Private Static Fields

        /// <summary>
        /// Holds the result of the lookup in the static constructor. GetField returns null when no
        /// non-public instance field has that name.
        /// </summary>
        [NotNull]
        private static readonly FieldInfo InternalAttributesModifiedFieldInfo;

        #endregion

        #region Construction

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static MonitoredItemExtension()
        {
            // The binding flags must include Instance and NonPublic, or the lookup will not find a
            // private instance field.
            InternalAttributesModifiedFieldInfo =
                typeof (MonitoredItem).GetField("m_attributesModified", BindingFlags.Instance | BindingFlags.NonPublic);
        }

        #endregion

        #region Invariant

        [ContractInvariantMethod]
        [UsedImplicitly]
        private static void ClassInvariant()
        {
            // Fails contract checking if the field could not be found, for example when
            // MonitoredItem has no such field.
            Contract.Invariant(InternalAttributesModifiedFieldInfo != null);
        }

        #endregion
        
        #region Other

        public static void SetInternalAttributesModified(
                [NotNull] this MonitoredItem monitoredItem, bool value)
        {
            // Rejects a null item before anything else. The value argument is not read in this
            // body.
            ContractUtils.RequiresNotNull(monitoredItem, "monitoredItem");
        }

        #endregion
    }
}
