/*
 * Extends a client monitored item with a typed view of its subscription. Whenever the base class
 * reports a subscription change, the item re-reads Subscription and caches it as a
 * UASmartSubscription, or as null.
 */
#pragma warning disable 1634, 1691
namespace BriviNex.EasyOpc.UA.Toolkit
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using System.Security;
	using System.Security.Permissions;

	using JetBrains.Annotations;
	using BriviNex.BaseLib.Diagnostics.Contracts;
	using BriviNex.EasyOpc.UA.AddressSpace;
	using BriviNex.EasyOpc.UA.Engine;
	using BriviNex.EasyOpc.UA.Internal;
	using Opc = global::Opc.Ua;

	[CLSCompliant(false)]
	[ComVisible(false)]
	[SecuritySafeCritical]
	public class UASmartMonitoredItem : UAClientMonitoredItem
	{
		#region Construction
		public UASmartMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry)
			: base(monitoringEntry)
		{
			// Repeats the null check on the entry that the base constructor has already received.
			ContractUtils.RequiresNotNull(monitoringEntry, "monitoringEntry");
		}
		#endregion

		#region SmartSubscription
		[CanBeNull]
		public UASmartSubscription SmartSubscription
		{
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			get { return this._smartSubscription; }
			// Only OnSubscriptionChange sets this, so after each change the cached value matches
			// Subscription.
			private set { this._smartSubscription = value; }
		}
		#endregion

		#region OnSubscriptionChange
		[SecuritySafeCritical]
		protected override void OnSubscriptionChange([CanBeNull] UASubscription oldValue)
		{
			base.OnSubscriptionChange(oldValue);

			// Runs after base handling so it picks up the new Subscription; a null subscription
			// gives null, and a subscription that is not a UASmartSubscription also gives null.
			this.SmartSubscription = this.Subscription as UASmartSubscription;
		}
		#endregion

		#region Variables
		/// <summary>
		/// Stays null until the first subscription change is reported.
		/// </summary>
		private UASmartSubscription _smartSubscription;
		#endregion
	}
}
