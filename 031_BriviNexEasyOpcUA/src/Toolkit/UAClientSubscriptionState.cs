/*
 * Binds the retry logic of RetriableState to a single client subscription. The retry delay is
 * taken from the subscription's parameters. On failure the subscription is disconnected first, and
 * then the base class handles the failure. When the subscription belongs to a session, the
 * disconnect runs under that session's Serialize lock.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    [CLSCompliant(false)]
    [InheritTesters(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UAClientSubscriptionState: RetriableState
    {
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientSubscriptionState([NotNull] UAClientSubscriptionBase clientSubscription)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(clientSubscription != null, "clientSubscription");

            ClientSubscription = clientSubscription;
        }

        [NotNull]
        public UAClientSubscriptionBase ClientSubscription { get; private set; }

        protected override int DetermineRetrialDelay(Exception exception)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");

            // The delay does not depend on the exception. It is read from the subscription
            // parameters at call time.
            return ClientSubscription.ClientSubscriptionParameters.RetrialDelay;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        protected override void Failed(Exception exception)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(exception != null, "exception");

            // Without a session there is no Serialize object to lock, so DisconnectWait runs
            // unlocked and gets false. With a session it runs inside the lock and gets true, so
            // the flag mirrors whether a session was present.
            if (ClientSubscription.Session == null)
            {
                ClientSubscription.DisconnectWait(false);
            }
            else
            {
                lock (ClientSubscription.Session.Serialize)
                {
                    ClientSubscription.DisconnectWait(true);
                }
            }

            // The base class sees the failure only after the disconnect has finished and any
            // Serialize lock has been released.
            base.Failed(exception);
        }
    }
}
