/*
 * Internal subclass of the SDK's ClientBase, built over a transport channel, that republishes two
 * static validation helpers of ClientBase as public statics of this class. ValidateDiagnosticInfos
 * passes its arguments straight through, and the two-argument ValidateResponse forwards to a
 * four-argument overload with both flags false.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Sdk.Shims
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    [SecurityCritical]
    internal partial class ClientBaseShim : ClientBase
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public ClientBaseShim([NotNull] ITransportChannel channel)
            : base(channel)
        {
            // Runs after the base constructor has already received the channel; a null channel is
            // rejected here.
            ContractUtils.RequiresNotNull(channel, "channel");
        }

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        public static void ValidateDiagnosticInfos(DiagnosticInfoCollection response, IList request)
        {
            ClientBase.ValidateDiagnosticInfos(response, request);
        }

        [ContractVerification(false)]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("BriviNex.Annotations", "CX5001:ArgumentNullness")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "request")]
        public static void ValidateResponse(IList response, IList request)
        {
            // Both trailing flags are fixed to false, so callers of this overload cannot turn on
            // either option.
            ValidateResponse(response, request, false, false);
        }
    }
}
