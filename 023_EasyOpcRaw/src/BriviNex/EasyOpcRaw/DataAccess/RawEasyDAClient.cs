/*
 * Wraps native engine objects, held as raw pointers, in a managed client that exposes settings
 * objects, static default parameters and item change events. Each static parameter property passes
 * the result of FindEngine to a matching Module1 getter, so no instance is needed. Item changes
 * reach subscribers through RaiseItemChangedEvent, which either calls OnItemChanged at once or
 * posts a state object to ItemChangedCallback, which calls back into the same instance. Dispose
 * and the finalizer both end in ReleaseNative. Defining CODE_ANALYSIS keeps the SuppressMessage
 * attribute in the compiled output, because that attribute is conditional on this symbol.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Security.Permissions;
using System.Threading;

using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.DataAccess;
using BriviNex.EasyOpcRaw;

namespace BriviNex.EasyOpcRaw.DataAccess
{
	[SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
	public unsafe partial class RawEasyDAClient : IRawEasyDAClient
	{
		private bool finalized;

		[NotNull]
		private ResourceManager stringManager;

		private CDAInnerEngine* m_pInnerEngine;

		private uint m_IsolationCookie;

		private CDAInnerPump* m_pInnerPump;

		[CanBeNull]
		private System.Threading.SynchronizationContext synchronizationContextValue;

		private CEDAMode* m_pInnerMode;

		[NotNull]
		private RawEasyDAClientMode clientModeValue;

		[NotNull]
		private RawEasyDAClientHoldPeriods holdPeriodsValue;

		[NotNull]
		private RawEasyDAClientUpdateRates updateRatesValue;

		[NotNull]
		private RawEasyDAClientTimeouts timeoutsValue;

		private SubscribedItems* m_pSubscribedItems;

		public RawEasyDAClient()
		{
			finalized = false;
			// Cleared before Construct runs, so Construct starts with no pump pointer set.
			m_pInnerPump = null;
			Construct();
		}

		~RawEasyDAClient()
		{
			// Passing false skips DisposeCore, but ReleaseNative is still called directly, so
			// native cleanup happens on both paths.
			Dispose(false);
		}

		#region static; Parameters

		/// <summary>
		/// Gets the default values of the engine parameters.
		/// </summary>
		[NotNull]
		public static RawEasyDAEngineParameters EngineParameters
		{
			get
			{
				// FindEngine is called again on every read, so each read returns a fresh result
				// from Module1 rather than a cached one.
				return Module1.GetEngineParameters(FindEngine());
			}
		}

		/// <summary>
		/// Gets the default values of the machine parameters.
		/// </summary>
		[NotNull]
		public static RawEasyMachineParameters MachineParameters
		{
			get
			{
				return Module1.GetMachineParameters(FindEngine());
			}
		}

		/// <summary>
		/// Gets the client parameters.
		/// </summary>
		[NotNull]
		public static RawEasyDAClientParameters ClientParameters
		{
			get
			{
				return Module1.GetClientParameters(FindEngine());
			}
		}

		/// <summary>
		/// Gets the topic parameters.
		/// </summary>
		[NotNull]
		public static RawEasyDATopicParameters TopicParameters
		{
			get
			{
				return Module1.GetTopicParameters(FindEngine());
			}
		}

		#endregion

		/// <summary>
		/// When null, RaiseItemChangedEvent falls back to whatever context is current on the
		/// raising thread at that moment.
		/// </summary>
		[CanBeNull]
		public virtual System.Threading.SynchronizationContext SynchronizationContext
		{
			get
			{
				return synchronizationContextValue;
			}
			set
			{
				synchronizationContextValue = value;
			}
		}

		/// <summary>
		/// Read-only: every read returns the same object, set elsewhere in the class.
		/// </summary>
		[NotNull]
		public virtual IRawEasyDAClientMode ClientMode
		{
			get
			{
				return clientModeValue;
			}
		}

		[NotNull]
		public virtual IRawEasyDAClientHoldPeriods HoldPeriods
		{
			get
			{
				return holdPeriodsValue;
			}
		}

		[NotNull]
		public virtual IRawEasyDAClientUpdateRates UpdateRates
		{
			get
			{
				return updateRatesValue;
			}
		}

		[NotNull]
		public virtual IRawEasyDAClientTimeouts Timeouts
		{
			get
			{
				return timeoutsValue;
			}
		}

		[SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
		public virtual event EventHandler<EasyDAItemChangedEventArgs> ItemChanged;

		protected virtual void OnItemChanged(object sender, EasyDAItemChangedEventArgs e)
		{
			// Copying the delegate to a local first means an unsubscribe on another thread between
			// the null check and the call cannot make the call hit null.
			EventHandler<EasyDAItemChangedEventArgs> handler = ItemChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		public virtual event EventHandler<EasyDAMultipleItemsChangedEventArgs> MultipleItemsChanged;

		protected virtual void OnMultipleItemsChanged(object sender, EasyDAMultipleItemsChangedEventArgs e)
		{
			EventHandler<EasyDAMultipleItemsChangedEventArgs> handler = MultipleItemsChanged;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		private void DisposeCore()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Runs as the SendOrPostCallback posted by RaiseItemChangedEvent; the state must be an
		/// ItemChangedCallbackState, and a null or other object goes to
		/// Module1.AfxThrowInvalidArgException.
		/// </summary>
		private static void ItemChangedCallback([CanBeNull] object state)
		{
			if (ReferenceEquals(state, null))
			{
				Module1.AfxThrowInvalidArgException();
			}
			ItemChangedCallbackState callbackState = state as ItemChangedCallbackState;
			if (ReferenceEquals(callbackState, null))
			{
				Module1.AfxThrowInvalidArgException();
			}
			RawEasyDAClient client = callbackState.client;
			client.OnItemChanged(client, callbackState.itemChangedEventArgs);
		}

		[NotNull]
		private static OperationResult MakeOperationResult(CHResult* hrResult, IErrorInfo* pErrorInfo, object state)
		{
			// Only the sign of the first four bytes is checked, so a positive code such as 1
			// counts as success, just like 0.
			int hr = *(int*)hrResult;
			if (hr < 0)
			{
				return new OperationResult(state, GetException(hrResult, pErrorInfo), hr);
			}
			return new OperationResult(state);
		}

		/// <summary>
		/// Same unpacking as ItemChangedCallback, but for the multiple-items state object and
		/// event.
		/// </summary>
		private static void MultipleItemsChangedCallback(object state)
		{
			if (ReferenceEquals(state, null))
			{
				Module1.AfxThrowInvalidArgException();
			}
			MultipleItemsChangedCallbackState callbackState = state as MultipleItemsChangedCallbackState;
			if (ReferenceEquals(callbackState, null))
			{
				Module1.AfxThrowInvalidArgException();
			}
			RawEasyDAClient client = callbackState.client;
			client.OnMultipleItemsChanged(client, callbackState.multipleItemsChangedEventArgs);
		}

		private void CheckComResult(CHResult* hResult, IErrorInfo* pErrorInfo)
		{
			// Success codes return silently; a negative code becomes an OpcException carrying the
			// localized "opcOperationFailure" message, the code itself, and the inner exception
			// built by GetException.
			int hr = *(int*)hResult;
			if (hr < 0)
			{
				throw new OpcException(stringManager.GetString("opcOperationFailure"), hr, GetException(hResult, pErrorInfo));
			}
		}

		private void RaiseItemChangedEvent([NotNull] EasyDAItemChangedEventArgs itemChangedEventArgs)
		{
			if (ReferenceEquals(itemChangedEventArgs, null))
			{
				Module1.AfxThrowInvalidArgException();
			}
			// The configured context is used, else that of the raising thread: with none, handlers
			// run synchronously on this thread; with one, they run wherever that context dispatches.
			System.Threading.SynchronizationContext context = synchronizationContextValue ?? System.Threading.SynchronizationContext.Current;
			if (ReferenceEquals(context, null))
			{
				OnItemChanged(this, itemChangedEventArgs);
			}
			else
			{
				// A SendOrPostCallback takes a single object, so the client and the event
				// arguments travel together in a state object, letting the static callback reach
				// this instance.
				SendOrPostCallback callback = new SendOrPostCallback(ItemChangedCallback);
				ItemChangedCallbackState callbackState = new ItemChangedCallbackState();
				callbackState.client = this;
				callbackState.itemChangedEventArgs = itemChangedEventArgs;
				// Post queues the handler on the chosen context and returns before it runs, so
				// handlers must not expect the event to be finished when this method returns.
				context.Post(callback, callbackState);
			}
		}

		/// <summary>
		/// Both branches reach ReleaseNative; disposing only decides whether it goes through
		/// DisposeCore.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeCore();
			}
			else
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from calling ReleaseNative a second time after an explicit
			// Dispose.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pairs the client with its event arguments so they can pass through Post as one object.
		/// </summary>
		private class ItemChangedCallbackState
		{
			public RawEasyDAClient client;
			public EasyDAItemChangedEventArgs itemChangedEventArgs;
		}

		private class MultipleItemsChangedCallbackState
		{
			public RawEasyDAClient client;
			public EasyDAMultipleItemsChangedEventArgs multipleItemsChangedEventArgs;
		}
	}
}
