using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;

using JetBrains.Annotations;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.EasyOpc.UA.Sdk.Extensions;

#pragma warning disable CA1506 // Avoid excessive class coupling

namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    /// <summary>
    /// A shim to be used instead of <see cref="Subscription" />.
    /// </summary>
    /// <remarks>
    /// <para>The main reason for introducing this shim is to address the potential issue
    /// in <see cref="Subscription.CreateItems"/> and <see cref="Subscription.ApplyChanges"/> methods
    /// that will not create newly added monitored items when called after previous call
    /// failed for another monitored item. Refer to this discussion:
    /// https://groups.google.com/forum/#!topic/opcfoundation-net/YjgGCkuvdcw.</para>
    /// </remarks>
    [SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    [System.Security.SecurityCritical]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class SubscriptionShim: Subscription
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SubscriptionShim()
        {
        }

        /// <summary>
        /// Creates an empty subscription.
        /// </summary>
        /// <param name="template">
        /// The template.
        /// </param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SubscriptionShim([CanBeNull] Subscription template)
            : base(template, false)
        {
        }

        /// <summary>
        /// Creates an empty subscription.
        /// </summary>
        /// <param name="template">
        /// The template.
        /// </param>
        /// <param name="copyEventHandlers">
        /// If set it will copy the event handlers from the template.
        /// </param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public SubscriptionShim([CanBeNull] Subscription template, bool copyEventHandlers)
            : base(template, copyEventHandlers)
        {
        }

        /// <summary>
        /// The items being monitored by the subscription.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.Contracts.ContractVerification(false)]  // A false positive in the new type of checking.
        public new IEnumerable<MonitoredItem> MonitoredItems
        {
            get
            {
                // The base property is declared here as never null, so callers can enumerate it
                // without a check.
                return base.MonitoredItems!;
            }
        }

        /// <summary>
        /// The session that owns the subscription.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.Contracts.ContractVerification(false)]  // A false positive in the new type of checking.
        public new Session Session
        {
            get
            {
                // The session that owns the subscription is declared non-null here; CreateItems
                // calls CreateMonitoredItems on it directly.
                return base.Session!;
            }
        }

        /// <summary>
        /// Synchronizes the local and server copies.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public void ApplyChanges()
        {
            // Deletes and modifications run before creation, so the create pass sees the item list
            // after removals and only sends items that are still not created.
            DeleteItems();
            ModifyItems();
            CreateItems();
        }

        /// <summary>
        /// Create a set of monitored items.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
        [JetBrains.Annotations.NotNull]
        public IList<MonitoredItem> CreateItems()
        {
            // Creating items needs a server-side subscription, so this throws BadInvalidState
            // while Id is still 0.
            VerifySubscriptionState(true);
            ResolveItemNodeIds();
            MonitoredItemCreateRequestCollection requestItems = new MonitoredItemCreateRequestCollection();
            List<MonitoredItem> itemsCreated = new List<MonitoredItem>();
            // The lock is taken on the base class's own cache object, so this scan does not
            // overlap the base class's updates to the item list.
            lock (Cache)
            {
                foreach (MonitoredItem monitoredItem in MonitoredItems)
                {
                    // Every item not yet created is picked up here, including ones left over from
                    // an earlier failed call, so they are retried instead of skipped.
                    if (!monitoredItem.Status.Created)
                    {
                        MonitoredItemCreateRequest requestItem = new MonitoredItemCreateRequest();
                        requestItem.ItemToMonitor.NodeId = monitoredItem.ResolvedNodeId;
                        requestItem.ItemToMonitor.AttributeId = monitoredItem.AttributeId;
                        requestItem.ItemToMonitor.IndexRange = monitoredItem.IndexRange;
                        requestItem.ItemToMonitor.DataEncoding = monitoredItem.Encoding;
                        requestItem.MonitoringMode = monitoredItem.MonitoringMode;
                        requestItem.RequestedParameters.ClientHandle = monitoredItem.ClientHandle;
                        requestItem.RequestedParameters.SamplingInterval = monitoredItem.SamplingInterval;
                        requestItem.RequestedParameters.QueueSize = monitoredItem.QueueSize;
                        requestItem.RequestedParameters.DiscardOldest = monitoredItem.DiscardOldest;
                        if (monitoredItem.Filter != null)
                        {
                            // The filter is sent only when one is set; otherwise the request keeps
                            // its default filter.
                            requestItem.RequestedParameters.Filter = new ExtensionObject(monitoredItem.Filter);
                        }
                        // add the item to the request.
                        requestItems.Add(requestItem);
                        // itemsCreated and requestItems are filled in step, so index i in one
                        // matches index i in the other and in the server results.
                        itemsCreated.Add(monitoredItem);
                    }
                }
            }

            // nothing to do.
            if (requestItems.Count == 0)
            {
                // No service call is made when nothing is pending, and the empty list is returned.
                return itemsCreated;
            }

            ResponseHeader responseHeader = Session.CreateMonitoredItems(
                null,
                Id,
                TimestampsToReturn,
                requestItems,
                out MonitoredItemCreateResultCollection results,
                out DiagnosticInfoCollection diagnosticInfos);

            // The results and diagnostics are checked against the items sent before any item
            // status is updated.
            ClientBaseShim.ValidateResponse(results, itemsCreated, true, false);
            ClientBaseShim.ValidateDiagnosticInfos(diagnosticInfos, itemsCreated);

            // Process results.
            for (int i = 0; i < requestItems.Count; i++)
            {
                // look up the monitored item info using the index.
                MonitoredItem monitoredItem = itemsCreated[i];

                // look up the request using the index.
                MonitoredItemCreateRequest requestItem = requestItems[i];

                // If the server returns fewer results than requests, the items past the end are
                // marked BadUnexpectedError instead of reading outside the results. For example,
                // with 3 results for 5 requests, items 3 and 4 get the error.
                if (i < results.Count)
                {
                    // update status.
                    monitoredItem.SetCreateResult(requestItem, results[i], i, diagnosticInfos, responseHeader);
                }
                else
                {
                    MonitoredItemCreateResult result = new MonitoredItemCreateResult(StatusCodes.BadUnexpectedError);
                    ServiceResult copyOfserviceResult = new ServiceResult(StatusCodes.BadUnexpectedError, string.Format(
                        CultureInfo.CurrentCulture,
                        "The server returned less results ({0}) than expected ({1}) when creating monitored items.",
                        results.Count,
                        itemsCreated.Count
                        ));

                    // update error status.
                    monitoredItem.Status.InternalSetCreateResult(requestItem, result, copyOfserviceResult);

                    // must clear the modified flag to prevent subsequent calls for trying
                    // to recreate the monitored item.
                    monitoredItem.SetInternalAttributesModified(false);
                }
            }

            // updates to queued monitored items are now complete.
            ChangeMask |= SubscriptionChangeMask.ItemsCreated;
            // ChangesCompleted runs only after ItemsCreated has been added to the change mask, so
            // listeners see which kind of change took place.
            ChangesCompleted();

            return itemsCreated;
        }

#pragma warning restore CA1506 // Avoid excessive class coupling

        /// <summary>
        /// The cache.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        private object Cache
        {
            [SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
            get
            {
                // Note: This kind of reflection relies on the base class implementation; it may break in the future.
                FieldInfo fieldInfo = typeof(Subscription).GetField("m_cache", BindingFlags.Instance | BindingFlags.NonPublic)!;
                // This reads the base class's private m_cache field by name; if that field is
                // renamed, GetField returns null and this getter fails.
                return fieldInfo.GetValue(this)!;
            }
        }

        /// <summary>
        /// A mask indicating which properties on the subscription have changed.
        /// </summary>
        private SubscriptionChangeMask ChangeMask
        {
            get
            {
                // Note: This kind of reflection relies on the base class implementation; it may break in the future.
                FieldInfo fieldInfo = typeof(Subscription).GetField("m_changeMask", BindingFlags.Instance | BindingFlags.NonPublic)!;
                object value = fieldInfo.GetValue(this);
                return (SubscriptionChangeMask)value;
            }
            set
            {
                // Note: This kind of reflection relies on the base class implementation; it may break in the future.
                FieldInfo fieldInfo = typeof(Subscription).GetField("m_changeMask", BindingFlags.Instance | BindingFlags.NonPublic)!;
                fieldInfo.SetValue(this, value);
            }
        }

        /// <summary>
        /// Verifies that the subscription has or has not been created.
        /// </summary>
        /// <param name="created">If true the subscription must already be created.</param>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private void VerifySubscriptionState(bool created)
        {
            // created true requires Id to be nonzero, and created false requires Id to be 0; each
            // case throws if it does not hold.
            if (created && Id == 0)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "Subscription has not been created.");
            }

            if (!created && Id != 0)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState, "Subscription has already been created.");
            }
        }
    }
}
