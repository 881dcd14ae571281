using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Data of an event notification of an OPC-A&amp;E subscription: an event, the end of a refresh, or a failure.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EasyAENotificationEventArgs : EventArgs
    {
        /// <summary>Default constructor.</summary>
        public EasyAENotificationEventArgs()
        {
            ServerDescriptor = new ServerDescriptor();
            SubscriptionParameters = new AESubscriptionParameters();
        }

        /// <summary>Constructor with all the data of a notification.</summary>
        public EasyAENotificationEventArgs([CanBeNull] object state, int handle, [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] AESubscriptionParameters subscriptionParameters, [CanBeNull] Exception exception, int errorCode,
            bool refresh, bool refreshComplete, [CanBeNull] AEEvent @event)
        {
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (subscriptionParameters == null) throw new ArgumentNullException("subscriptionParameters");
            State = state;
            Handle = handle;
            ServerDescriptor = serverDescriptor;
            SubscriptionParameters = subscriptionParameters;
            Exception = exception;
            ErrorCode = errorCode;
            Refresh = refresh;
            RefreshComplete = refreshComplete;
            Event = @event;
        }

        /// <summary>The state object given when subscribing.</summary>
        [CanBeNull] public object State { get; set; }

        /// <summary>The handle of the event subscription.</summary>
        public int Handle { get; set; }

        /// <summary>The server of the subscription.</summary>
        [NotNull] public ServerDescriptor ServerDescriptor { get; set; }

        /// <summary>The parameters of the subscription.</summary>
        [NotNull] public AESubscriptionParameters SubscriptionParameters { get; set; }

        /// <summary>The failure, or <c>null</c> when the notification carries an event or a refresh end.</summary>
        [CanBeNull] public Exception Exception { get; set; }

        /// <summary>The error code (0 for success).</summary>
        public int ErrorCode { get; set; }

        /// <summary>Determines whether the event is sent because of a refresh.</summary>
        public bool Refresh { get; set; }

        /// <summary>Determines whether a requested refresh is finished (no more events caused by it).</summary>
        public bool RefreshComplete { get; set; }

        /// <summary>The event, or <c>null</c> for failures and refresh ends.</summary>
        [CanBeNull] public AEEvent Event { get; set; }

        /// <inheritdoc/>
        public override string ToString()
        {
            if (Exception != null) return Exception.Message;
            if (Event != null) return Event.ToString();
            return RefreshComplete ? "(refresh complete)" : "(no event)";
        }
    } // EasyAENotificationEventArgs
}
