using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Enhanced UA session base.
    /// </summary>
    /// <remarks>
    /// An enhanced session takes the role of a normal UA session, but provides diagnostic and error handling or repairing
    /// capabilities that are beyond what is required by the OPC UA standard.
    /// Typically, a custom class is derived from this class.
    /// </remarks>
    [CLSCompliant(false)]
    [ComVisible(false)]
    [SecuritySafeCritical]
    public class UAEnhancedSessionBase : UAClientSession
    {
        /// <summary>
        /// Obtains int32 value from the appropriate source.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        internal static Exception ObtainInt32Value([CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, out int int32Value)
        {
            // Validate arguments
            Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null)), "Incorrect combination of argument nullness.", @"
                (exception != null) || (/*(sdkMonitoredItem != null) && */(attributeData != null))");

            // The out value is assigned on every path, as C# requires. Callers should read it only
            // when the returned exception is null.
            int32Value = default;
            return null;
        }

        /// <summary>
        /// Obtains server state from the appropriate source.
        /// </summary>
        [CanBeNull]
        internal static Exception ObtainServerState([CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData, out UAServerState serverState)
        {
            // Validate arguments
            Contract.Requires<ArgumentException>((exception != null) || ((attributeData != null)), "Incorrect combination of argument nullness.", @"
                (exception != null) || (/*(sdkMonitoredItem != null) && */(attributeData != null))");

            // The out value is assigned on every path. The server state is meaningful only when no
            // exception is returned.
            serverState = default;
            return null;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <exception cref="UAClientEngineException">The OPC UA server returned an error.</exception>
        public UAEnhancedSessionBase([NotNull] UAEndpointDescriptor endpointDescriptor)
            : base(endpointDescriptor)
        {
            // Validate arguments
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
        }

        /// <summary>
        /// Enhanced session parameters.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public new UAEnhancedSessionParameters EnhancedSessionParameters
        {
            // The getter never returns null, and the setter rejects null with
            // ArgumentNullException.
            get { ContractUtils.EnsuresNotNullResult<UAEnhancedSessionParameters>(); return default; }
            set
            {
                // Validate arguments
                ContractUtils.RequiresNotNull(value, nameof(value));
            }
        }

        /// <summary>
        /// Creates a client session state object.
        /// </summary>
        protected override UAClientSessionState CreateClientSessionState()
        {
            // Overriding this makes every enhanced session use UAEnhancedSessionState, which is
            // where the shutdown-specific retrial delay is applied.
            return new UAEnhancedSessionState(this);
        }
    }
}
