/*
 * Drives the non-public SetCreateResult, SetDeleteResult and SetModifyResult methods of the SDK's
 * MonitoredItemStatus through reflection, so this library can record create, delete and modify
 * outcomes itself. Each MethodInfo is looked up on first use and then cached in a static field,
 * and each public extension method passes its arguments in the order the private method takes
 * them.
 */
namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Security;

    using JetBrains.Annotations;

    using Opc.Ua;
    using Opc.Ua.Client;

    #endregion

    /// <summary>
    /// Implements extension methods of the <see cref="MonitoredItemStatus"/> class.
    /// </summary>
    [SecurityCritical]
    internal static class MonitoredItemStatusExtension
    {
        /// <summary>
        /// Cache for SetCreateResult; it stays null until the property below is first read.
        /// </summary>
        [CanBeNull]
        private static MethodInfo _setCreateResultMethodInfo;

        [CanBeNull]
        private static MethodInfo _setDeleteResultMethodInfo;

        [CanBeNull]
        private static MethodInfo _setModifyResultMethodInfo;

        /// <summary>
        /// Lazy lookup: the first read calls GetMethod and stores the result, and later reads
        /// return the stored value.
        /// </summary>
        [NotNull]
        private static MethodInfo SetCreateResultMethodInfo
        {
            // Instance and NonPublic flags are needed because the target method is a private
            // instance method.
            get { return _setCreateResultMethodInfo ?? (_setCreateResultMethodInfo = typeof(MonitoredItemStatus).GetMethod("SetCreateResult", BindingFlags.Instance | BindingFlags.NonPublic)); }
        }

        /// <summary>
        /// Same lazy caching pattern, for the delete method.
        /// </summary>
        [NotNull]
        private static MethodInfo SetDeleteResultMethodInfo
        {
            get { return _setDeleteResultMethodInfo ?? (_setDeleteResultMethodInfo = typeof(MonitoredItemStatus).GetMethod("SetDeleteResult", BindingFlags.Instance | BindingFlags.NonPublic)); }
        }

        /// <summary>
        /// Same lazy caching pattern, for the modify method.
        /// </summary>
        [NotNull]
        private static MethodInfo SetModifyResultMethodInfo
        {
            get { return _setModifyResultMethodInfo ?? (_setModifyResultMethodInfo = typeof(MonitoredItemStatus).GetMethod("SetModifyResult", BindingFlags.Instance | BindingFlags.NonPublic)); }
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "2#")]
        public static void InternalSetCreateResult([NotNull] this MonitoredItemStatus monitoredItemStatus, [NotNull]MonitoredItemCreateRequest request, [NotNull]MonitoredItemCreateResult result, [CanBeNull]ServiceResult error)
        {
            // The argument array must match the private method's parameter order: request, result,
            // error. A null error is passed through unchanged.
            SetCreateResultMethodInfo.Invoke(monitoredItemStatus, new object[]{ request, result, error });
        }

        /// <summary>
        /// Deletion takes only the error; null is allowed and passed through as is.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public static void InternalSetDeleteResult([NotNull] this MonitoredItemStatus monitoredItemStatus, [CanBeNull]ServiceResult error)
        {
            // Any exception thrown inside the invoked method reaches the caller wrapped in a
            // TargetInvocationException, as with every reflection Invoke.
            SetDeleteResultMethodInfo.Invoke(monitoredItemStatus, new object[]{ error });
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "2#")]
        public static void InternalSetModifyResult([NotNull] this MonitoredItemStatus monitoredItemStatus, [NotNull]MonitoredItemModifyRequest request, [NotNull]MonitoredItemModifyResult result, [CanBeNull]ServiceResult error)
        {
            // Uses the same request, result, error order as the create variant.
            SetModifyResultMethodInfo.Invoke(monitoredItemStatus, new object[]{ request, result, error });
        }
    }
}
