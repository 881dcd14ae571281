using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Reactive
{
    /// <summary>
    /// An observer for writing values to OPC item.
    /// </summary>
    public class DAWriteItemValueObserver<TValue> : DAReactive, IObserver<TValue>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DAWriteItemValueObserver([NotNull] EasyDAClientSelector clientSelector, [NotNull] DAItemArguments itemArguments)
            : base(clientSelector)
        {
            Contract.Requires<ArgumentNullException>(clientSelector != null);
            Contract.Requires<ArgumentNullException>(itemArguments != null);

            // Lock object serializing lazy client acquisition in OnNext against release in
            // OnCompleted.
            _serialize = new object();
            ItemArguments = itemArguments;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~DAWriteItemValueObserver()
        {
            // Gives back a client still held if OnCompleted was never called.
            if (_client != null)
            {
                ReturnClient(_client);
            }
        }

        /// <summary>
        /// OPC item to write.
        /// </summary>
        [NotNull]
        [Description("Contains an OPC server and item descriptors.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public DAItemArguments ItemArguments { get; private set; }

        #region Implementation of IObserver<TValue>

        /// <summary>
        /// Provides the observer with new data.
        /// </summary>
        public void OnNext([CanBeNull] TValue value)
        {
            // The first value obtains the client lazily; the lock keeps concurrent first calls
            // from obtaining two clients, and keeps OnCompleted from returning the client while
            // it writes.
            lock (_serialize)
            {
                if (_client == null)
                {
                    _client = ObtainClient();
                }

                // ReSharper disable once AssignNullToNotNullAttribute
                _client.WriteItemValue(ItemArguments.ServerDescriptor, ItemArguments.ItemDescriptor, value);
            }
        }

        /// <summary>
        /// Notifies the observer that the provider has experienced an error condition.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void OnError(Exception error)
        {
            // Errors from the source are ignored; the client stays held until OnCompleted.
            Contract.Requires(error != null);
        }

        /// <summary>
        /// Notifies the observer that the provider has finished sending push-based notifications.
        /// </summary>
        public void OnCompleted()
        {
            lock (_serialize)
            {
                // After completion a later OnNext obtains a fresh client, so the observer can be
                // reused.
                if (_client != null)
                {
                    ReturnClient(_client);
                    _client = null;
                }
            }
        }

        #endregion

        [CanBeNull]
        private EasyDAClient _client;

        [NotNull]
        private readonly object _serialize;
    }
}
