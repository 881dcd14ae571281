using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.EasyOpc.AlarmsAndEvents.Extensions;


namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    /// <summary>
    /// Provides an observer that sends events to OPC AE conditions.
    /// </summary>
    /// <remarks>
    /// This class manages its own server connection. The client is obtained when the first value arrives,
    /// and returned when the observer is completed.
    /// </remarks>
    public class AEAcknowledgeConditionObserver : AEReactive, IObserver<AEAcknowledgeConditionArguments>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AEAcknowledgeConditionObserver([NotNull] EasyAEClientSelector clientSelector)
            : base(clientSelector)
        {
            // The base setter runs first, so this check repeats a guard that is already in place.
            Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector");
            // The lock object is created per instance, so separate observers never block each
            // other.
            _serialize = new object();
        }

        /// <summary>
        /// Default private constructor.
        /// </summary>
        internal AEAcknowledgeConditionObserver()
            : this(DefaultClientSelector)
        {
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~AEAcknowledgeConditionObserver()
        {
            // Returning from the finalizer covers observers that are dropped without OnCompleted
            // having been called.
            if (_client != null)
                ReturnClient(_client);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        [NotNull]
        public static AEAcknowledgeConditionObserver Create()
        {
            return new AEAcknowledgeConditionObserver(DefaultClientSelector);
        }

        /// <summary>
        /// This method is called when the observer is subscribed to an observable that
        /// is manifested in a call of this method with a new value.
        /// </summary>
        public void OnNext([CanBeNull] AEAcknowledgeConditionArguments value)
        {
            // This check runs whether or not contracts are rewritten, so a null value never
            // reaches the server call.
            PublicNoContract.RequiresNotNull(value, "value");

            // Connect the client if not yet connected
            lock (_serialize)
            {
                // The client is obtained lazily under the lock, so concurrent first values create
                // only one client.
                if (_client == null)
                {
                    // ObtainClient may throw a license exception; _client then stays null and the
                    // next value tries again.
                    _client = ObtainClient();
                }
            }

            // The field is read into a local so the call below uses one consistent reference.
            EasyAEClient client = _client;

            // Do this instance's job ...
            client.AcknowledgeMultipleConditions(new[] { value });
        }

        /// <summary>
        /// This method is called when a notification of error is expected by the observer.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", MessageId = "0#")]
        public void OnError(Exception error)
        {
            // Errors from the source are ignored: the client is kept and only OnCompleted returns
            // it.
            Contract.Requires(error != null);
        }

        /// <summary>
        /// This method is called when the observer is expected to be unsubscribed from an observable.
        /// </summary>
        public void OnCompleted()
        {
            lock (_serialize)
            {
                // After OnCompleted the field is null, so a later OnNext obtains a new client.
                if (_client != null)
                {
                    ReturnClient(_client);
                    _client = null;
                }
            }
        }

        [CanBeNull]
        private EasyAEClient _client;
        /// <summary>
        /// This lock guards both obtaining and returning the client.
        /// </summary>
        [NotNull] private readonly object _serialize;
    }


}
