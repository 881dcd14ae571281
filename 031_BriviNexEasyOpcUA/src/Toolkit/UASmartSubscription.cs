using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;


namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// A "smart" UA client subscription.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This type represents an <see cref="UASubscription"/> which is maintained by the
    /// <see cref="UASmartSession"/>.
    /// </para>
    /// </remarks>
    /// <threadsafety>
    /// The "static" members of the class are safe for multi-threaded operations.
    /// Access to instance members must be synchronized if the instance is shared between multiple threads.
    /// </threadsafety>
    [ComVisible(false)]
    // ReSharper disable once InconsistentNaming
    [SecuritySafeCritical]
    [CLSCompliant(false)]
    public class UASmartSubscription : UAEnhancedSubscription
    {
        /// <summary>
        /// The client monitored item parameters.
        /// </summary>
        private UAClientMonitoredItemParameters _clientMonitoredItemParameters;

        /// <summary>
        /// Gets or sets the client monitored item parameters.
        /// </summary>
        /// <value>The client monitored item parameters.</value>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAClientMonitoredItemParameters ClientMonitoredItemParameters
        {
            get { return _clientMonitoredItemParameters; }
            set
            {
                Contract.Requires(value != null);
                _clientMonitoredItemParameters = value;
            }
        }

        /// <summary>
        /// Gets the smart session.
        /// </summary>
        /// <value>
        /// The smart session.
        /// </value>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public UASmartSession SmartSession { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartSubscription"/> class.
        /// </summary>
        /// <param name="subscriptionParameters">
        /// The subscription parameters.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
            : base(subscriptionParameters)
        {
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null);

            // Starts from the defaults. A session normally replaces these with a copy of its own
            // parameters in SetupClientSubscription.
            ClientMonitoredItemParameters = UAClientMonitoredItemParameters.Default;
        }

        /// <summary>
        /// Releases the specified smart monitored item.
        /// </summary>
        /// <param name="monitoredItem">
        /// The smart monitored item.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Value of the <paramref name="monitoredItem" /> parameter
        /// is a <c>null</c> reference (<c>Nothing</c> in Visual Basic).
        /// </exception>
        public void ReleaseSmartMonitoredItem([NotNull] UAMonitoredItem monitoredItem)
        {
            Contract.Requires<ArgumentNullException>(monitoredItem != null);

            // No usage counting is done here. The item is removed right away, no matter how many
            // callers obtained it.
            RemoveMonitoredItem(monitoredItem);
        }

        /// <summary>
        /// Requests a smart monitored item.
        /// </summary>
        /// <param name="monitoringEntry">
        /// The monitoring entry.
        /// </param>
        /// <param name="createStateFunc">
        /// The create state function.
        /// </param>
        /// <returns>
        /// UASmartMonitoredItem.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        public UASmartMonitoredItem RequestSmartMonitoredItem([NotNull] UAMonitoringEntry monitoringEntry,
            [NotNull] Func<UASmartMonitoredItem, object> createStateFunc)
        {
            Contract.Requires<ArgumentNullException>(monitoringEntry != null);
            Contract.Requires<ArgumentNullException>(createStateFunc != null);

            // A new item is created on every call. Monitored items are not shared the way smart
            // subscriptions are shared in the session.
            var smartMonitoredItem = new UASmartMonitoredItem(monitoringEntry);
            // Parameters and State are set before AddMonitoredItem, so the item is fully
            // initialized when it is added.
            SetupSmartMonitoredItem(smartMonitoredItem);
            smartMonitoredItem.State = createStateFunc(smartMonitoredItem);
            AddMonitoredItem(smartMonitoredItem);
            return smartMonitoredItem;
        }

        /// <summary>
        /// Occurs when the session changes.
        /// </summary>
        /// <param name="oldValue">
        /// The old session.
        /// </param>
        [SecuritySafeCritical]
        protected override void OnSessionChange([CanBeNull] UASession oldValue)
        {
            base.OnSessionChange(oldValue);
            // This cast throws InvalidCastException if the session is not a UASmartSession. A null
            // session leaves SmartSession null.
            SmartSession = (UASmartSession) Session;
        }

        /// <summary>
        /// Setups the specified smart monitored item.
        /// </summary>
        /// <param name="smartMonitoredItem">
        /// The smart monitored item.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void SetupSmartMonitoredItem([NotNull] UASmartMonitoredItem smartMonitoredItem)
        {
            Contract.Requires<ArgumentNullException>(smartMonitoredItem != null);

            // The copy keeps later changes to this subscription's parameters from affecting items
            // already created.
            smartMonitoredItem.ClientMonitoredItemParameters = new UAClientMonitoredItemParameters(ClientMonitoredItemParameters);
        }

        /// <summary>
        /// Gets or sets the usage count.
        /// </summary>
        /// <value>
        /// The usage count.
        /// </value>
        public int UsageCount { get; set; }
    }
}
