/*
 * Lets this library write the SDK MonitoredItem's private attributes-modified flag through
 * reflection. The field is looked up once, in the static constructor, and every later call reuses
 * that FieldInfo.
 */
namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Security;

    using JetBrains.Annotations;

    using Opc.Ua.Client;

    #endregion

    /// <summary>
    /// Extension methods of the <see cref="MonitoredItem"/> class.
    /// </summary>
    [SecurityCritical]
    internal static class MonitoredItemExtension
    {
        [NotNull]
        private static readonly FieldInfo InternalAttributesModifiedFieldInfo;

        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static MonitoredItemExtension()
        {
            // Instance and NonPublic flags are both needed to reach a private instance field.
            FieldInfo fieldInfo = typeof(MonitoredItem).GetField("m_attributesModified", BindingFlags.Instance | BindingFlags.NonPublic);
            InternalAttributesModifiedFieldInfo = fieldInfo;
        }

        public static void SetInternalAttributesModified([NotNull] this MonitoredItem monitoredItem, bool value)
        {
            // Writes the private flag on the given item directly, without going through any setter
            // in the SDK.
            InternalAttributesModifiedFieldInfo.SetValue(monitoredItem, value);
        }
    }
}
