using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Enhanced UA Client subscription.
    /// </summary>
    [CLSCompliant(false)]
    [SecuritySafeCritical]
    [ComVisible(false)]
    public class UAEnhancedSubscription : UAClientSubscription
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="subscriptionParameters"> Subscription parameters. </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
            : base(subscriptionParameters)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(subscriptionParameters, nameof(subscriptionParameters));
        }

        /// <summary>
        /// The enhanced session to which this subscription is assigned.
        /// </summary>
        [CanBeNull]
        public UAEnhancedSession EnhancedSession { get; private set; }

        /// <summary>
        /// Called when session changes.
        /// </summary>
        [SecuritySafeCritical]
        protected override void OnSessionChange([CanBeNull] UASession oldValue)
        {
            // The base runs first so that Session already holds the new value before it is cast.
            base.OnSessionChange(oldValue);
            // This is a direct cast, so a non-enhanced session throws InvalidCastException. A null
            // session gives a null EnhancedSession.
            EnhancedSession = (UAEnhancedSession)Session;

        }
    }
}
