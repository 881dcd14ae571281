using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.EasyOpc.UA.Sdk.Extensions;

namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
	/// <summary>
	/// Provides a shim around <see cref="Subscription"/> for accessing certain internal functionality.
	/// </summary>
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
	[CLSCompliant(false)]
	[SecurityCritical]
	[ComVisible(false)]
	public class SubscriptionShim : Subscription
	{
		// Constructors

		/// <summary>
		/// Creates an empty subscription. This is mainly useful for deriving a subclass.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
            Justification = ExceptionMessages.SecurityHandledResponsibly)]
		public SubscriptionShim()
		{
		}

		/// <summary>
		/// Creates a subscription by copying the settings of an existing subscription.
		/// </summary>
		/// <param name="template">A subscription to use as a template (can be <c>null</c>). In case of <c>null</c>, <see cref="Subscription"/> instance
		/// equivalent of using the default constructor is created.</param>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
            Justification = ExceptionMessages.SecurityHandledResponsibly)]
		public SubscriptionShim([CanBeNull] Subscription template)
			: base(template, false)
		{
		}

		/// <summary>
		/// Creates a subscription by copying the settings of an existing subscription.
		/// </summary>
		/// <param name="template">A subscription to use as a template (can be <c>null</c>). In case of <c>null</c>, <see cref="Subscription"/> instance
		/// equivalent of using the default constructor is created.</param>
		/// <param name="copyEventHandlers">If true the event handlers are copied.</param>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
            Justification = ExceptionMessages.SecurityHandledResponsibly)]
		public SubscriptionShim([CanBeNull] Subscription template, bool copyEventHandlers)
			: base(template, copyEventHandlers)
		{
		}

		/// <summary>
		/// Gets the monitored items that belong to the subscription.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
            Justification = ExceptionMessages.SecurityHandledResponsibly)]
		[System.Diagnostics.Contracts.ContractVerification(false)]
		[NotNull]
		public IEnumerable<MonitoredItem> MonitoredItems
		{
			[SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
			get
			{
				return base.MonitoredItems;
			}
		}

		/// <summary>
		/// Gets the session the subscription belongs to.
		/// </summary>
		[System.Diagnostics.Contracts.ContractVerification(false)]
		[NotNull, SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
            Justification = ExceptionMessages.SecurityHandledResponsibly)]
		public Session Session
		{
			[SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
			get
			{
				return base.Session;
			}
		}

		/// <summary>
		/// Applies any pending changes to the subscription (changes to the subscription or monitored item state).
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
            Justification = ExceptionMessages.SecurityHandledResponsibly)]
		public void ApplyChanges()
		{
			// Deletions run before modifications and modifications before creations, so items
			// removed in this pass are not modified, and new items are created only after the
			// others are settled.
			DeleteItems();
			ModifyItems();
			CreateItems();
		}

		/// <summary>
		/// Creates monitored items for the subscription.
		/// </summary>
		/// <returns>
		/// Information about the results of creating monitored items.
		/// </returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = ExceptionMessages.SecurityHandledResponsibly)]
		[SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[NotNull]
		public IList<MonitoredItem> CreateItems()
		{
			// verify state.
			VerifySubscriptionState(true);

			// resolve item node ids.
			base.ResolveItemNodeIds();

			// construct list of monitored items that must be created.
			MonitoredItemCreateRequestCollection requestItems = new MonitoredItemCreateRequestCollection();
			List<MonitoredItem> itemsToCreate = new List<MonitoredItem>();

			// Holding the base class's cache lock keeps the item set and each item's Created flag
			// from changing while the request list is built.
			lock (Cache)
			{
				foreach (MonitoredItem monitoredItem in MonitoredItems)
				{
					// Only items not yet created on the server are sent, so calling this again
					// after success sends nothing new for those items.
					if (!monitoredItem.Status.Created)
					{
						MonitoredItemCreateRequest request = new MonitoredItemCreateRequest();
						request.ItemToMonitor.NodeId = monitoredItem.ResolvedNodeId;
						request.ItemToMonitor.AttributeId = monitoredItem.AttributeId;
						request.ItemToMonitor.IndexRange = monitoredItem.IndexRange;
						request.ItemToMonitor.DataEncoding = monitoredItem.Encoding;
						request.MonitoringMode = monitoredItem.MonitoringMode;
						request.RequestedParameters.ClientHandle = monitoredItem.ClientHandle;
						request.RequestedParameters.SamplingInterval = monitoredItem.SamplingInterval;
						request.RequestedParameters.QueueSize = monitoredItem.QueueSize;
						request.RequestedParameters.DiscardOldest = monitoredItem.DiscardOldest;

						// A null filter leaves the request's filter unset instead of wrapping a
						// null in an ExtensionObject.
						if (monitoredItem.Filter != null)
						{
							request.RequestedParameters.Filter = new ExtensionObject(monitoredItem.Filter);
						}

						requestItems.Add(request);
						// The request list and the item list are filled in step, so index ii in
						// one matches index ii in the other when the results are applied.
						itemsToCreate.Add(monitoredItem);
					}
				}
			}

			// check if there is nothing to do.
			if (requestItems.Count == 0)
			{
				// An empty list is returned without a server call, and the change mask is left
				// untouched.
				return itemsToCreate;
			}

			// create monitored items.
			MonitoredItemCreateResultCollection results;
			DiagnosticInfoCollection diagnosticInfos;

			ResponseHeader responseHeader = Session.CreateMonitoredItems(
				null,
				Id,
				TimestampsToReturn,
				requestItems,
				out results,
				out diagnosticInfos);

			// check for error.
			ClientBaseShim.ValidateResponse(results, itemsToCreate, true, false);
			ClientBaseShim.ValidateDiagnosticInfos(diagnosticInfos, itemsToCreate);

			// set results.
			for (int ii = 0; ii < requestItems.Count; ii++)
			{
				// The loop runs over the requests rather than the results, so every item gets a
				// result even when the server returns too few.
				MonitoredItem item = itemsToCreate[ii];
				MonitoredItemCreateRequest request = requestItems[ii];

				// Check for less results received from server than expected
				if (ii < results.Count)
				{
					item.SetCreateResult(request, results[ii], ii, diagnosticInfos, responseHeader);
				}
				else
				{
					var newResult = new MonitoredItemCreateResult(StatusCodes.BadUnexpectedError);
					var newResultError = new ServiceResult(
						StatusCodes.BadUnexpectedError,
						(LocalizedText)string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"The server returned less results ({0}) than expected ({1}) when creating monitored items.", results.Count, itemsToCreate.Count));
					var status = item.Status;
					status.InternalSetCreateResult(request, newResult, newResultError);
					// A failed item is marked as having no pending attribute changes, so it does
					// not look modified before the next pass.
					item.SetInternalAttributesModified(false);
				}
			}

			// The flag is ORed into the existing mask so earlier change bits are kept until
			// ChangesCompleted reports them.
			ChangeMask |= SubscriptionChangeMask.ItemsCreated;
			ChangesCompleted();

			return itemsToCreate;
		}

		/// <summary>
		/// Gets the subscription's cache.
		/// </summary>
		[NotNull]
		private object Cache
		{
			[SuppressMessage("BriviNex.Contracts", "CX5101:ReturnValueNotNullEnsures")]
			get
			{
				// Reads the base class's private field by name through reflection; if that field
				// is renamed or removed, the field lookup returns null and the next line throws.
				FieldInfo fieldInfo = typeof(Subscription).GetField("m_cache", BindingFlags.NonPublic | BindingFlags.Instance);
				return fieldInfo.GetValue(this);
			}
		}

		/// <summary>
		/// Gets or sets the change mask.
		/// </summary>
		private SubscriptionChangeMask ChangeMask
		{
			get
			{
				// Goes through the same reflection route as Cache, reading the private field named
				// m_changeMask on the base class.
				FieldInfo fieldInfo = typeof(Subscription).GetField("m_changeMask", BindingFlags.NonPublic | BindingFlags.Instance);
				Object value = fieldInfo.GetValue(this);
				return (SubscriptionChangeMask) value;
			}
			set
			{
				FieldInfo fieldInfo = typeof(Subscription).GetField("m_changeMask", BindingFlags.NonPublic | BindingFlags.Instance);
				fieldInfo.SetValue(this, value);
			}
		}

		/// <summary>
		/// Validates the state of the subscription.
		/// </summary>
		/// <exception cref="ServiceResultException">The Subscription has not been created and it should be.</exception>
		/// <exception cref="ServiceResultException">The Subscription has been created and it should not be.</exception>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods", Justification = ExceptionMessages.SecurityHandledResponsibly)]
		private void VerifySubscriptionState(bool created)
		{
			// An Id of 0 means the subscription has not been created on the server yet; any
			// nonzero Id counts as created.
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
