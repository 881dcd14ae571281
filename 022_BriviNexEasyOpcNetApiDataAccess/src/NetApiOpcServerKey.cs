using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;


// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.NetApi.DataAccess
{
    /// <summary>
    /// The cache key joins a server descriptor with a GUID that separates otherwise equal servers.
    /// </summary>
    internal class NetApiOpcServerKey
    {
        /// <summary>
        /// Copy constructor.
        /// </summary>
        public NetApiOpcServerKey([NotNull] NetApiOpcServerKey key)
            : this(new ServerDescriptor(key.ServerDescriptor), key.IsolatedGuid)
        {
            // This check runs after the chained constructor has already dereferenced the key, so a
            // null key fails there first.
            ContractUtils.RequiresNotNull(key, nameof(key));
        }

        /// <summary>
        /// Normal constructor.
        /// </summary>
        public NetApiOpcServerKey([NotNull] ServerDescriptor serverDescriptor, System.Guid isolatedGuid)
        {
            // The descriptor must be non-null because GetHashCode and the invariant dereference
            // it.
            ContractUtils.RequiresNotNull(serverDescriptor, nameof(serverDescriptor));
            this.ServerDescriptor = serverDescriptor;
            this.IsolatedGuid = isolatedGuid;
        }

        /// <summary>
        /// GUID for isolation of servers.
        /// </summary>
        public System.Guid IsolatedGuid { get; private set; }

        /// <summary>
        /// Server descriptor.
        /// </summary>
        [NotNull]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>
        /// Matching requires the exact runtime type, so a derived key never equals a base key.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (object.ReferenceEquals(null, obj))
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((NetApiOpcServerKey) obj);
        }

        /// <summary>
        /// Any change to how the descriptor hashes changes the key hash, so descriptors must not be
        /// mutated while used as dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            // Implemented as (IsolatedGuidHash * someOddPrimeNumber) ^ ServerDescriptorHash
            return IsolatedGuid.GetHashCode() * 397 ^ this.ServerDescriptor.GetHashCode();
        }

        public override string ToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            return default(string);
        }

        protected bool Equals([NotNull] NetApiOpcServerKey other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            return false;
        }

        /// <summary>
        /// This method verifies invariants on the state of the object,
        /// and is only directly called by debugging code.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(this.ServerDescriptor != null);
        }
    }
}
