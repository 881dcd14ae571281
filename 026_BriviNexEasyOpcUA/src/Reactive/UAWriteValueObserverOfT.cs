using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Serialization;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Reactive
{
    /// <summary>
    /// Provides classes for OPC access patterns implemented as objects intended to simplify the usage and to enhance readability in some complex usage scenarios.
    /// This is the main access pattern object.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAWriteValueObserver<TValue> : UAReactive, IObserver<TValue>
    {
        /// <summary>
        /// The client is null until the first OnNext call, and becomes null again after
        /// OnCompleted.
        /// </summary>
        [CanBeNull]
        private EasyUAClient _client;

        /// <summary>
        /// A private lock object that guards the lazy creation, the use and the release of _client.
        /// </summary>
        [NotNull]
        private readonly object _serialize;

        // ----------------------------------------------------------------------
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientSelector">
        /// The client selector.
        /// </param>
        /// <param name="attributeArguments">
        /// The attribute arguments.
        /// </param>
        public UAWriteValueObserver([NotNull] EasyUAClientSelector clientSelector,
            [NotNull] UAAttributeArguments attributeArguments)
            : base(clientSelector)
        {
            // Code contracts
            Contract.Requires<ArgumentNullException>(clientSelector != null, "clientSelector");
            Contract.Requires<ArgumentNullException>(attributeArguments != null, "attributeArguments");

            // The lock object is created here because it is readonly and must exist before any
            // OnNext or OnCompleted call.
            _serialize = new object();

            AttributeArguments = attributeArguments;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~UAWriteValueObserver()
        {
            // If OnCompleted was never called, the finalizer returns the pooled client so the pool
            // is not left holding it.
            if (_client != null)
            {
                ReturnClient(_client);
            }
        }

        #endregion

        // ----------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Holds all arguments needed to specify a node together with its attribute in an OPC-UA server.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Holds all arguments needed to specify a node together with its attribute in an OPC-UA server.")]
        [NotNull]
        public UAAttributeArguments AttributeArguments { get; private set; }

        #endregion
        // ----------------------------------------------------------------------

        #region IObserver<TValue> Members

        /// <summary>
        /// Pushes the next value to write to the observer.
        /// </summary>
        /// <param name="value">
        /// The next value in the sequence of values to write to the observer.
        /// </param>
        public void OnNext([CanBeNull] TValue value)
        {
            // The static type TValue, not the runtime type of the value, is passed as the value
            // type. This means a null value still carries a type.
            Type valueType = typeof(TValue);

            var writeValueArguments = new UAWriteValueArguments(
                AttributeArguments.EndpointDescriptor,
                AttributeArguments.NodeDescriptor,
                value,
                valueType)
            {
                AttributeId = AttributeArguments.AttributeId
            };

            lock (_serialize)
            {
                // Lazy, locked acquisition ensures that concurrent first calls obtain only one
                // client from the pool.
                if (_client == null)
                {
                    _client = ObtainClient();
                }

                // The write happens inside the lock, so OnCompleted cannot clear the field or
                // return the client while it runs.
                _client.WriteValue(writeValueArguments);
            }
        }

        /// <summary>
        /// Notifies the observer that an exception has occurred.
        /// </summary>
        /// <param name="error">
        /// The error that has occurred.
        /// </param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void OnError(Exception error)
        {
            // Code contracts
            Contract.Requires(error != null);
        }

        /// <summary>
        /// Notifies the observer that the provider has finished sending push-based notifications.
        /// </summary>
        public void OnCompleted()
        {
            // The lock makes the return-and-clear sequence atomic with respect to lazy
            // acquisition, so a client is never returned twice. A later OnNext obtains a new one.
            lock (_serialize)
            {
                if (_client != null)
                {
                    ReturnClient(_client);
                    _client = null;
                }
            }
        }

        #endregion

        // ----------------------------------------------------------------------
    }
}
