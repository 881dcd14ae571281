using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// An observer that writes a value.
    /// </summary>
    /// <typeparam name="TValue">Type of the value.</typeparam>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteValueObserver<TValue> : UAReactive, IObserver<TValue>
    {
        /// <summary>
        /// Serializes access to the shared client instance held by the observer.
        /// </summary>
        [NotNull] private readonly Object _serialize = new Object();

        /// <summary>
        /// Shared client instance held by the observer; null if not obtained yet.
        /// </summary>
        [CanBeNull] private EasyUAClient _client;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientSelector">Client selector to be used.</param>
        /// <param name="attributeArguments">Attribute arguments.</param>
        public UAWriteValueObserver([NotNull] EasyUAClientSelector clientSelector, [NotNull] UAAttributeArguments attributeArguments)
            : base(clientSelector)
        {
            // The base constructor has already run by this point and checks clientSelector itself,
            // so this check restates the precondition for the contract tools.
            ContractUtils.RequiresNotNull(clientSelector, "clientSelector");
            ContractUtils.RequiresNotNull(attributeArguments, "attributeArguments");

            AttributeArguments = attributeArguments;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~UAWriteValueObserver()
        {
            // The finalizer reads _client without taking the lock, since no other thread can still
            // reach an object that is being finalized.
            if (_client != null)
            {
                ReturnClient(_client);
            }
        }

        /// <summary>
        /// Attribute arguments.
        /// </summary>
        [NotNull] public UAAttributeArguments AttributeArguments { get; private set; }

        /// <summary>
        /// Called when a new value is to be processed.
        /// </summary>
        /// <param name="value">The value.</param>
        public void OnNext([CanBeNull] TValue value)
        {
            var valueType = typeof (TValue);
            // typeof(TValue) is passed along with the value, so a null value still carries the
            // declared type into the write.
            var writeArguments = new UAWriteValueArguments(AttributeArguments.EndpointDescriptor, AttributeArguments.NodeDescriptor, value, valueType)
            {
                AttributeId = AttributeArguments.AttributeId
            };

            // Serialize access to the _client variable.
            lock (_serialize)
            {
                // The client is obtained lazily on the first value and then reused for every later
                // value until OnCompleted releases it.
                if (_client == null)
                {
                    _client = ObtainClient();
                }
            }

            // The write runs outside the lock, so concurrent OnNext calls can write in parallel on
            // the same client; if OnCompleted runs at the same moment, _client may already be null
            // here.
            _client.WriteValue(writeArguments);
        }

        /// <summary>
        /// Called when an error occurrs.
        /// </summary>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires", Justification = "Observer does not care about exceptions.")]
        public void OnError(Exception error)
        {
        }

        /// <summary>
        /// Called when no more data are expected.
        /// </summary>
        public void OnCompleted()
        {
            // Serialize access to the _client variable.
            lock (_serialize)
            {
                // Calling OnCompleted twice is harmless because the client is returned only while
                // it is held and the field is cleared afterwards. A later OnNext obtains a new
                // client.
                if (_client != null)
                {
                    ReturnClient(_client);
                    _client = null;
                }
            }
        }

        /// <summary>
        /// Contract invariants.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_serialize != null, null, "_serialize != null");
            Contract.Invariant(AttributeArguments != null, null, "AttributeArguments != null");
        }
    }
}
