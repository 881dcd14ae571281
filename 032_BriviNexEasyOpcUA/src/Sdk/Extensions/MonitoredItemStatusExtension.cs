/*
 * Offers extension methods that forward create, delete and modify results to a MonitoredItemStatus
 * through reflection. Each method invokes a method taken from one of three private MethodInfo
 * properties on the status instance, passing its own arguments as an object array. The backing
 * fields are nullable and start unset, while the properties promise a non-null result through an
 * ensures-not-null postcondition.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    /// <summary>
    /// Provides extensions to <c>MonitoredItemStatus</c>.
    /// </summary>
    [SecurityCritical]
    internal static class MonitoredItemStatusExtension
    {
        #region Static Fields

        /// <summary>
        /// Nullable backing field for SetCreateResultMethodInfo. Nothing in the shown code assigns
        /// it.
        /// </summary>
        [CanBeNull]
        private static MethodInfo _setCreateResultMethodInfo;
        [CanBeNull]
        private static MethodInfo _setDeleteResultMethodInfo;
        [CanBeNull]
        private static MethodInfo _setModifyResultMethodInfo;

        #endregion

        #region Private Properties

        /// <summary>
        /// Promises callers a non-null value through the attribute and the postcondition below.
        /// InternalSetCreateResult calls Invoke on this value directly, with no null check.
        /// </summary>
        [NotNull]
        private static MethodInfo SetCreateResultMethodInfo
        {
            get
            {
                // States the non-null postcondition for the getter. It must appear before any
                // return statement to count as a contract.
                ContractUtils.EnsuresNotNullResult<MethodInfo>();
                return null;
            }
        }

        [NotNull]
        private static MethodInfo SetDeleteResultMethodInfo
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<MethodInfo>();
                return null;
            }
        }

        [NotNull]
        private static MethodInfo SetModifyResultMethodInfo
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<MethodInfo>();
                return null;
            }
        }

        #endregion

        #region Other

        /// <summary>
        /// The three suppressions drop the null-argument checks for the status, request and result.
        /// A null passes straight through to the reflected call.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "2#")]
        public static void InternalSetCreateResult(
                [NotNull] this
            MonitoredItemStatus monitoredItemStatus,
                [NotNull] MonitoredItemCreateRequest request,
                [NotNull] MonitoredItemCreateResult result, [CanBeNull] ServiceResult error)
        {
            // Argument order matters: request, result, then error, matching the reflected method's
            // parameters. A null error is passed as a null argument. Any exception the target
            // throws comes back wrapped in a TargetInvocationException.
            SetCreateResultMethodInfo.Invoke(monitoredItemStatus, new object[] { request, result, error });
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public static void InternalSetDeleteResult(
                [NotNull] this MonitoredItemStatus monitoredItemStatus,
            [CanBeNull] ServiceResult error)
        {
            // Passes only the error, as a one-element array. A null error becomes a single null
            // argument, not an empty argument list.
            SetDeleteResultMethodInfo.Invoke(monitoredItemStatus, new object[] { error });
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "1#")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "2#")]
        public static void InternalSetModifyResult(
                [NotNull] this MonitoredItemStatus monitoredItemStatus,
                [NotNull] MonitoredItemModifyRequest request,
                [NotNull] MonitoredItemModifyResult result, [CanBeNull] ServiceResult error)
        {
            // Uses the same three-argument order as the create path, with the modify request and
            // result types in place of the create ones.
            SetModifyResultMethodInfo.Invoke(monitoredItemStatus, new object[] { request, result, error });
        }

        #endregion
    }
}
