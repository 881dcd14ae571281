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
    /// UA Host Session Base.
    /// The purpose of this class is to provide thread-safe, sharable access to a UA Server Host.
    /// The OPC UA SDK uses one host per application.
    /// Host parameters can only be set once at the beginning.
    /// It is thus not possible to share it between multiple clients unless they agree on the host parameters.
    /// This is the job of this type to provide synchronization and, when necessary, terminate all users of a given host and force host re-creation
    /// with new host parameters.
    /// </summary>
    internal class UAHostSessionBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostSessionBase([NotNull] string host)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(host, nameof(host));

            Host = host;
        }

        /// <summary>
        /// Client engine reference.
        /// </summary>
        [CanBeNull]
        public UAClientEngine ClientEngine { get; set; }

        /// <summary>
        /// Host name.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string Host { get; set; }

        /// <summary>
        /// Host parameters.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAHostParameters HostParameters { get; set; }

        /// <summary>
        /// Creates a parameters object.
        /// </summary>
        [NotNull]
        protected virtual UAHostParameters CreateHostParameters()
        {
            // Overrides must return non-null parameters, because the invariant requires
            // HostParameters to stay non-null.
            ContractUtils.EnsuresNotNullResult<UAHostParameters>();

            // The value returned here is the parameter set shared by every user of the host.
            return null;
        }

        /// <summary>
        /// Invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Host must stay non-null after construction, so assigning null to it breaks the
            // invariant.
            Contract.Invariant(Host != null);
            // HostParameters must stay non-null at all times, because sharing the host depends on
            // agreeing on these parameters.
            Contract.Invariant(HostParameters != null);
        }
    }
}
