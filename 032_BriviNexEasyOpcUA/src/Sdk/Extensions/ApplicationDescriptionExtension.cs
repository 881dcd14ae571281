/*
 * Extension methods on the OPC UA SDK's ApplicationDescription: IsEmpty tests one description, and
 * MembersMatch compares one description with another. Both check their arguments with
 * ContractUtils before returning, so a null receiver or other argument fails the contract.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Sdk.Extensions
{
    [SecurityCritical]
    internal static class ApplicationDescriptionExtension
    {
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static bool IsEmpty([NotNull] this ApplicationDescription applicationDescription)
        {
            ContractUtils.RequiresNotNull(applicationDescription, "applicationDescription");
            return default(bool);
        }

        /// <summary>
        /// Both the extended description and other are required; comparing with null is not a valid
        /// call.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public static bool MembersMatch([NotNull] this ApplicationDescription applicationDescription, [NotNull] ApplicationDescription other)
        {
            ContractUtils.RequiresNotNull(applicationDescription, "applicationDescription");
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }
    }
}
