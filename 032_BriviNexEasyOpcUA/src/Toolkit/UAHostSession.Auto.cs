using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// UA Host Session.
    /// </summary>
    /// <remarks>
    /// The purpose of this class is to provide thread-safe, sharable access to a UA Server Host.
    /// The OPC UA SDK uses one host per application.
    /// Host parameters can only be set once at the beginning.
    /// It is thus not possible to share it between multiple clients unless they agree on the host parameters.
    /// This is the job of this type to provide synchronization and, when necessary, terminate all users of a given host and force host re-creation
    /// with new host parameters.
    /// </remarks>
    internal class UAHostSession : UAHostSessionBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostSession([NotNull] string host)
            : base(host)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(host, nameof(host));
        }

        /// <summary>
        /// Other parameters.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UADiscoveryParameters DiscoveryParameters { get; set; }

        /// <summary>
        /// Invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The discovery parameters must stay non-null, in addition to the invariants inherited
            // from the base class.
            Contract.Invariant(DiscoveryParameters != null);
        }
    }
}
