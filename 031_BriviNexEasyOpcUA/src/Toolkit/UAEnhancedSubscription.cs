/*
 * Extends the client subscription so that, whenever its session changes, the same session is also
 * exposed typed as UAEnhancedSession.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua.Client;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region UAEnhancedSubscription class

    /// <summary>
    /// Enhanced UA Client subscription.
    /// </summary>
    [ComVisible(false), CLSCompliant(false)]
    [SecuritySafeCritical]
    public class UAEnhancedSubscription : UAClientSubscription
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEnhancedSubscription([NotNull] UASubscriptionParameters subscriptionParameters)
            : base(subscriptionParameters)
        {
            // The parameters are handed to the base constructor unchanged; this subclass stores
            // nothing of its own from them.
            Contract.Requires<ArgumentNullException>(subscriptionParameters != null, "subscriptionParameters");
        }

        /// <summary>
        /// Set by OnSessionChange after the base handling has run: it holds Session cast to
        /// UAEnhancedSession, becomes null when Session is null, and the cast throws
        /// InvalidCastException if Session is any other UASession type.
        /// </summary>
        [CanBeNull]
        public UAEnhancedSession EnhancedSession { get; private set; }

        /// <summary>
        /// Called when property Session changes.
        /// </summary>
        [SecuritySafeCritical]
        protected override void OnSessionChange([CanBeNull] UASession oldValue)
        {
            // Call the base class.
            base.OnSessionChange(oldValue);

            // Get the enhanced session.
            EnhancedSession = (UAEnhancedSession) Session;
        }
    }

    #endregion

}
