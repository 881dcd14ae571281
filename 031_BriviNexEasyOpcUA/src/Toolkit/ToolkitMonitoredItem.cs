/*
 * Extends the SDK monitored item shim so that create, modify and delete results from the server
 * are first checked by the attached UAClientMonitoredItemBase, when there is one. If that check
 * returns an exception, Status records a service result built from it, AttributesModified is
 * cleared, and the base handler is skipped. Otherwise the base handler runs as usual. Good create
 * and modify results also update CurrentSamplingInterval and CurrentQueueSize from the server's
 * revised values. With no ClientMonitoredItem attached, every result goes straight to the base
 * class.
 */
using System.Security;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using Opc.Ua;
using Opc.Ua.Client;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.EasyOpc.UA.Sdk.Extensions;
using BriviNex.EasyOpc.UA.Sdk.Shims;
using BriviNex.EasyOpc.UA.Sdk.Utilities;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    [SecurityCritical]
    [CLSCompliant(false)]
    public class ToolkitMonitoredItem : MonitoredItemShim
    {
        #region Shimmed Constructors

        /// <summary>
        /// The constructors only forward to the shim base, so ClientMonitoredItem stays null until
        /// it is assigned through its internal setter.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public ToolkitMonitoredItem()
        {
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public ToolkitMonitoredItem([CanBeNull] MonitoredItem template)
            : base(template)
        {
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public ToolkitMonitoredItem([CanBeNull] MonitoredItem template, bool copyEventHandlers)
            : base(template, copyEventHandlers)
        {
        }

        #endregion // Shimmed Constructors

        /// <summary>
        /// Back-reference to the toolkit-level item; while it is null, the three Set...Result
        /// overrides add no checks and only defer to the base.
        /// </summary>
        [CanBeNull]
        public UAClientMonitoredItemBase ClientMonitoredItem
        {
            get;
            internal set;
        }

        [SecurityCritical, SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public override void SetCreateResult(
            [NotNull] MonitoredItemCreateRequest request,
            [NotNull] MonitoredItemCreateResult result,
            int index,
            [CanBeNull] DiagnosticInfoCollection diagnosticInfos,
            [NotNull] ResponseHeader responseHeader
        )
        {
            PublicNoContract.RequiresNotNull(request, nameof(request));
            PublicNoContract.RequiresNotNull(result, nameof(result));
            PublicNoContract.RequiresNotNull(responseHeader, nameof(responseHeader));
            if (ClientMonitoredItem != null)
            {
                var exception = ClientMonitoredItem.CheckSdkMonitoredItemCreateResult(result, request);
                if (exception != null)
                {
                    // The rejection is recorded in Status as a ServiceResult made from the
                    // exception, and the early return skips base.SetCreateResult entirely.
                    Status.InternalSetCreateResult(
                        request,
                        result,
                        ServiceResultUtilities.CreateFrom(exception)
                    );
                    AttributesModified = false;
                    return;
                }

                // Revised values are taken only on a Good status code; a failing create leaves the
                // previous CurrentSamplingInterval and CurrentQueueSize in place.
                if (StatusCode.IsGood(result.StatusCode))
                {
                    CurrentSamplingInterval = result.RevisedSamplingInterval;
                    // A revised queue size of 0 is stored as 1: for example, revised 0 gives 1 and
                    // revised 10 gives 10, so a value set from a Good result is at least 1.
                    CurrentQueueSize = result.RevisedQueueSize == 0 ? 1 : result.RevisedQueueSize;
                }
            }
            base.SetCreateResult(request, result, index, diagnosticInfos, responseHeader);
        }

        /// <summary>
        /// Both values stay 0 until a Good create or modify result arrives while a
        /// ClientMonitoredItem is attached; only this class writes them.
        /// </summary>
        public uint CurrentQueueSize
        {
            get;
            private set;
        }

        public double CurrentSamplingInterval
        {
            get;
            private set;
        }

        [SecurityCritical, SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public override void SetDeleteResult(uint id, StatusCode result, int index, [CanBeNull] DiagnosticInfoCollection diagnosticInfos, [CanBeNull] ResponseHeader responseHeader)
        {
            if (ClientMonitoredItem != null)
            {
                // A non-Good delete status is reported to ClientMonitoredItem first, and the
                // result check below still runs afterwards, so one bad status can both notify and
                // short-circuit.
                if (!StatusCode.IsGood(result))
                    ClientMonitoredItem.OnDeleteError(id, result);

                var exception = ClientMonitoredItem.CheckSdkMonitoredItemDeleteResult(result);
                if (exception != null)
                {
                    // This is the same short-circuit as for create: the delete failure goes into
                    // Status, and base delete handling is skipped.
                    Status.InternalSetDeleteResult(ServiceResultUtilities.CreateFrom(exception));
                    AttributesModified = false;
                    return;
                }
            }
            base.SetDeleteResult(id, result, index, diagnosticInfos, responseHeader);
        }

        [SecurityCritical, SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public override void SetModifyResult(
            [NotNull] MonitoredItemModifyRequest request,
            [NotNull] MonitoredItemModifyResult result,
            int index,
            [CanBeNull] DiagnosticInfoCollection diagnosticInfos,
            [NotNull] ResponseHeader responseHeader
        )
        {
            PublicNoContract.RequiresNotNull(request, nameof(request));
            PublicNoContract.RequiresNotNull(result, nameof(result));
            PublicNoContract.RequiresNotNull(responseHeader, nameof(responseHeader));
            if (ClientMonitoredItem != null)
            {
                var exception = ClientMonitoredItem.CheckSdkMonitoredItemModifyResult(result, request);
                if (exception != null)
                {
                    Status.InternalSetModifyResult(
                        request,
                        result,
                        ServiceResultUtilities.CreateFrom(exception)
                    );
                    AttributesModified = false;
                    return;
                }
                // Modify follows create: the revised sampling interval and queue size are taken
                // only on a Good status, and a queue size of 0 is mapped to 1.
                if (StatusCode.IsGood(result.StatusCode))
                {
                    CurrentSamplingInterval = result.RevisedSamplingInterval;
                    CurrentQueueSize = result.RevisedQueueSize == 0 ? 1 : result.RevisedQueueSize;
                }
            }
            // Reached when no ClientMonitoredItem is attached or when its check returned no
            // exception.
            base.SetModifyResult(request, result, index, diagnosticInfos, responseHeader);
        }
    }
}
