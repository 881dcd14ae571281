using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	///   Provides enhanced client session (UA session associated with one server, providing enhanced features above the of the
	///   UA library).
	/// </summary>
	[CLSCompliant(false)]
	[SecuritySafeCritical]
	[ComVisible(false)]
	public class UAEnhancedSession : UAEnhancedSessionBase
	{
		#region Constructor

		/// <summary>Base constructor.</summary>
		/// <param name="endpointDescriptor">
		///   Server endpoint type specified in an <see cref="UAEndpointDescriptor">UAEndpointDescriptor</see>
		///   structure.
		/// </param>
		public UAEnhancedSession([NotNull] UAEndpointDescriptor endpointDescriptor)
			: base(endpointDescriptor)
		{
			#region Contract

			if (endpointDescriptor == null) throw new ArgumentNullException("endpointDescriptor");

			#endregion
		}

		#endregion

		#region Private Properties

		[CanBeNull]
		private UAStatusSubscription StatusSubscription { get; set; }

		#endregion

		#region Internal Methods

		internal void ServerShutdown()
		{
			// Stored as the session exception, so the session state picks the shutdown-specific
			// retrial delay for it.
			var exception = UAClientEngineException.Create(UAClientEngineErrorCode.ServerShutdown);
			SessionException = exception;
		}

		#endregion

		#region Protected Methods

		/// <summary>Creates client session parameters, based on the context.</summary>
		/// <returns>New instance of the client session parameters.</returns>
		[SecuritySafeCritical]
		[NotNull]
		protected override UAClientSessionParameters CreateClientSessionParameters()
		{
			return UAEnhancedSessionParameters.Default;
		}

		/// <summary>Called after the <see cref="UAObject.Engine" /> property value changes.</summary>
		/// <param name="oldValue">Old property value.</param>
		protected override void OnEngineChange([CanBeNull] UAEngine oldValue)
		{
			// Must unsubscribe before UAEngine is changed
			if (Engine == null && StatusSubscription != null)
			{
				// Removed while the old engine is still attached, before the base class switches
				// engines.
				RemoveSubscription(StatusSubscription);
				StatusSubscription = null;
			}

			base.OnEngineChange(oldValue);

			// A sampling interval of -1 turns the status subscription off.
			if (Engine != null && EnhancedSessionParameters.StatusSubscriptionSamplingInterval != -1)
			{
				// We have just started, subscribe status
				StatusSubscription = CreateStatusSubscription();
				AddSubscription(StatusSubscription);
			}
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
		[NotNull]
		private UAStatusSubscription CreateStatusSubscription()
		{
			int statusSubscriptionSamplingInterval = EnhancedSessionParameters.StatusSubscriptionSamplingInterval;
			// Publishing twice per sampling period; for example a 1000 ms sampling interval gives
			// 500 ms publishing. Integer division rounds down, so 1 ms gives 0.
			int publishingInterval = statusSubscriptionSamplingInterval / 2;
			var subscriptionParameters = new UASubscriptionParameters(
				publishingInterval, byte.MaxValue);
			return new UAStatusSubscription(subscriptionParameters,
				statusSubscriptionSamplingInterval);
		}

		#endregion
	}
}
