using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolkit
{
/// <summary>
/// The state of the client subscription.
/// </summary>
[ComVisible(false)]
[CLSCompliant(false)]
[InheritTesters(false)]
public class UAClientSubscriptionState : RetriableState
{
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="clientSubscription">Client subscription.</param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAClientSubscriptionState([NotNull] UAClientSubscriptionBase clientSubscription) :
        base()
    {
        ContractUtils.RequiresNotNull(clientSubscription, "clientSubscription");

        this.ClientSubscription = clientSubscription;
    }

    /// <summary>
    /// The client subscription.
    /// </summary>
    [NotNull]
    public UAClientSubscriptionBase ClientSubscription { get; private set; }

    /// <summary>
    /// Determines the retrial delay of the subscription state.
    /// </summary>
    /// <returns>Retrial delay of the subscription.</returns>
    protected override int DetermineRetrialDelay(Exception exception)
    {
        // The delay comes from the subscription's own parameters, so each subscription can retry
        // on its own schedule; the exception does not affect it.
        return this.ClientSubscription.ClientSubscriptionParameters.RetrialDelay;
    }

    /// <summary>
    /// Performs state-specific actions when the subscription failed.
    /// When overriding, always call the base class' implementation.
    /// </summary>
    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    protected override void Failed(Exception exception)
    {
        // Without a session there is nothing to lock on, so the disconnect is told not to use it;
        // the argument passed tracks whether a session exists.
        if (this.ClientSubscription.Session == null)
        {
            // The session is already lost; disconnect without it.
            this.ClientSubscription.DisconnectWait(false);
        }
        else
        {
            // The session's Serialize lock is held across the disconnect so it does not interleave
            // with other work serialized on the same session.
            lock (this.ClientSubscription.Session.Serialize)
            {
                this.ClientSubscription.DisconnectWait(true);
            }
        }
        // Called after the disconnect, so retry scheduling in the base class starts only once the
        // subscription is torn down.
        base.Failed(exception);
    }

    [ContractInvariantMethod]
    [UsedImplicitly]
    private void ObjectInvariant()
    {
        // Holds because the constructor rejects null and the setter is private.
        Contract.Invariant(!(this.ClientSubscription == null));
    }


} // class UAClientSubscriptionState
} // namespace
