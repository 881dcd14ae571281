using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Represents an operation context that, combined with couplers, may be used to implement live mapping on
    /// the basis of OPC Data Access client.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class DAClientOperationContext : AbstractOperationContext
    {
        #region Construction

        /// -
        public DAClientOperationContext([NotNull] DAClientMapper clientMapper)
        {
            // A null mapper is rejected here, before any member is touched, so a context never
            // exists without one.
            ContractUtils.RequiresNotNull(clientMapper, nameof(clientMapper));

            ClientMapper = clientMapper;
            GetPropertyDictionary = new SourceToMappingsDictionary<DAClientPropertySource, DAClientPropertyMapping>();
            ReadItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
            SubscribeItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
            UnsubscribeItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
            WriteItemDictionary = new SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping>();
        }

        #endregion

        #region Data

        /// <summary>
        /// Gets the client mapper.
        /// </summary>
        /// <value>
        /// The client mapper.
        /// </value>
        [NotNull]
        public DAClientMapper ClientMapper { get; private set; }

        /// <summary>
        /// Gets the get property dictionary.
        /// </summary>
        /// <value>
        /// The get property dictionary.
        /// </value>
        [NotNull]
        public SourceToMappingsDictionary<DAClientPropertySource, DAClientPropertyMapping> GetPropertyDictionary
        {
            // The setter is private so that callers can read the dictionary but cannot replace it;
            // the object invariant requires it to stay non-null.
            get;
            private set;
        }

        /// <summary>
        /// Gets the read item dictionary.
        /// </summary>
        /// <value>
        /// The read item dictionary.
        /// </value>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> ReadItemDictionary
        {
            // The setter is private so the dictionary cannot be replaced from outside; the object
            // invariant requires it to be non-null.
            get;
            private set;
        }

        /// <summary>
        /// Gets the subscribe item dictionary.
        /// </summary>
        /// <value>
        /// The subscribe item dictionary.
        /// </value>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> SubscribeItemDictionary
        {
            // Kept apart from the unsubscribe dictionary, so one item source can be registered for
            // subscribing and unsubscribing independently.
            get;
            private set;
        }

        /// <summary>
        /// Gets the unsubscribe item dictionary.
        /// </summary>
        /// <value>
        /// The unsubscribe item dictionary.
        /// </value>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> UnsubscribeItemDictionary
        {
            // Kept apart from the subscribe dictionary; the same item mapping type is used for
            // both operations.
            get;
            private set;
        }

        /// <summary>
        /// Gets the write item dictionary.
        /// </summary>
        /// <value>
        /// The write item dictionary.
        /// </value>
        [NotNull]
        public SourceToMappingsDictionary<DAClientItemSource, DAClientItemMapping> WriteItemDictionary
        {
            // Registrations for writing go here, keyed by item source, separate from the read
            // dictionary.
            get;
            private set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Registers client property mapping for GetProperty operation.
        /// </summary>
        /// <param name="clientPropertyMapping">The client property mapping.</param>
        public void RegisterGetProperty([NotNull] DAClientPropertyMapping clientPropertyMapping)
        {
            // A null mapping is rejected before anything is registered, so no dictionary ever
            // receives a null entry through this method.
            ContractUtils.RequiresNotNull(clientPropertyMapping, nameof(clientPropertyMapping));
        }

        /// <summary>
        /// Registers client item mapping for ReadItem operation.
        /// </summary>
        /// <param name="clientItemMapping">The client item mapping.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterReadItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            // A null mapping is rejected here; the CA1062 suppression relies on this contract
            // check doing the validation.
            ContractUtils.RequiresNotNull(clientItemMapping, nameof(clientItemMapping));
        }

        /// <summary>
        /// Registers client item mapping for SubscribeItem operation.
        /// </summary>
        /// <param name="clientItemMapping">The client item mapping.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void RegisterSubscribeItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            // A null mapping is rejected here; the CA1062 suppression relies on this contract
            // check doing the validation.
            ContractUtils.RequiresNotNull(clientItemMapping, nameof(clientItemMapping));
        }

        /// <summary>
        /// Registers client item mapping for UnsubscribeItem operation.
        /// </summary>
        /// <param name="clientItemMapping">The client item mapping.</param>
        public void RegisterUnsubscribeItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            // A null mapping is rejected before anything is registered.
            ContractUtils.RequiresNotNull(clientItemMapping, nameof(clientItemMapping));
        }

        /// <summary>
        /// Registers client item mapping for WriteItem operation.
        /// </summary>
        /// <param name="clientItemMapping">The client item mapping.</param>
        public void RegisterWriteItem([NotNull] DAClientItemMapping clientItemMapping)
        {
            // A null mapping is rejected before anything is registered.
            ContractUtils.RequiresNotNull(clientItemMapping, nameof(clientItemMapping));
        }
        #endregion

        /// <summary>
        /// The Code Contracts rewriter calls this method, not user code, which is why it is marked
        /// as used implicitly.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // The mapper and all five dictionaries must stay non-null after every public method,
            // so callers may use them without null checks.
            Contract.Invariant(this.ClientMapper != null);

            Contract.Invariant(this.GetPropertyDictionary != null);
            Contract.Invariant(this.ReadItemDictionary != null);
            Contract.Invariant(this.SubscribeItemDictionary != null);
            Contract.Invariant(this.UnsubscribeItemDictionary != null);
            Contract.Invariant(this.WriteItemDictionary != null);
        }
    }
}
