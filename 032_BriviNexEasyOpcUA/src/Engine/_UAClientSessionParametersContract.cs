/*
 * Declares the Code Contracts that every _UAClientSessionParameters implementation inherits
 * through the ContractClassFor link. The three policy and check objects and UserIdentity must be
 * non-null both when read and when assigned, while LocaleId only promises a non-null result. The
 * numeric setters bound their input: most timeouts and intervals must be positive, the message
 * limits may be zero, and the connect timeout also admits Timeout.Infinite. Abstract members,
 * including all the Boolean switches and DiagnosticsMasks, carry no contract.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Diagnostics.Contracts;

    using System;
    using System.Diagnostics.Contracts;
    using System.Security.Cryptography.X509Certificates;

    using BriviNex.BaseLib.IdentityModel.User;
    using BriviNex.BaseLib.Threading.Utilities;

    [ContractClassFor(typeof(_UAClientSessionParameters))]
    internal abstract class _UAClientSessionParametersContract : _UAClientSessionParameters
    {
        #region Properties

        public UACertificateAcceptancePolicy CertificateAcceptancePolicy
        {
            get
            {
                // The getter must never yield null to callers.
                ContractUtils.EnsuresNotNullResult<UACertificateAcceptancePolicy>();
                return default(UACertificateAcceptancePolicy);
            }

            set
            {
                // Null assignments are rejected, so an implementation that stores the value as
                // given can keep the getter's non-null promise.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        public UAEndpointDescriptionChecks EndpointDescriptionChecks
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEndpointDescriptionChecks>();
                return default(UAEndpointDescriptionChecks);
            }

            set
            {
                // Follows the same non-null rule in both directions as
                // CertificateAcceptancePolicy.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        public UAEndpointSelectionPolicy EndpointSelectionPolicy
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAEndpointSelectionPolicy>();
                return default(UAEndpointSelectionPolicy);
            }

            set
            {
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        public int EndpointSelectionTimeout
        {
            get { return default(int); }
            set
            {
                // Zero is rejected as well as negatives, so the smallest accepted timeout is 1.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public string LocaleId
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                // The default value only satisfies the compiler; implementations take the
                // contract, not this body.
                return default(string);
            }

            set
            {
            }
        }

        public abstract string StandardName { get; set; }

        System.Type _UAClientSessionParameters.GetType()
        {
            // Resolves to Object.GetType, so the explicit interface member does not call itself.
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }

        #region Setters

        public int SessionConnectTimeout
        {
            get { return default(int); }
            set
            {
                // Accepts Timeout.Infinite (-1) or any positive value. Zero and values below -1,
                // such as -2, fail with ArgumentOutOfRangeException.
                Contract.Requires<System.ArgumentOutOfRangeException>((value == System.Threading.Timeout.Infinite) ||
((value > 0)));
            }
        }

        public int SessionTimeout
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public double ShortestAllowedRevisedSessionTimeout
        {
            get { return default(double); }
            set
            {
                // Unlike the other timeouts, zero is allowed here. NaN fails because every
                // comparison with NaN is false, and positive infinity is excluded explicitly. For
                // example, 0.0 and 1500.5 pass, but -0.1 does not.
                Contract.Requires<System.ArgumentOutOfRangeException>((value >= 0.0d) &&
    !double.IsPositiveInfinity(value));
            }
        }

        public int CloseTimeout
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int KeepAliveInterval
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int KeepAliveIntervalDebug
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public int AcknowledgedMessagesLimit
        {
            get { return default(int); }
            set
            {
                // Non-negative: 0 passes and -1 throws.
                Contract.Requires<System.ArgumentOutOfRangeException>(value >= 0);
            }
        }

        public int PendingMessagesLimit
        {
            get { return default(int); }
            set
            {
                // Follows the same non-negative rule as AcknowledgedMessagesLimit.
                Contract.Requires<System.ArgumentOutOfRangeException>(value >= 0);
            }
        }

        public int RetrialDelay
        {
            get { return default(int); }
            set
            {
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        #endregion Setters

        #region Booleans

        public abstract bool AllowEndpointDomainPrompt { get; set; }

        public abstract bool CheckAvailableSequenceNumbers { get; set; }

        public abstract bool CheckBrowseResults { get; set; }

        public abstract bool CheckEndpointDomain { get; set; }

        public abstract bool CheckNotificationMessage { get; set; }

        public abstract bool CheckSessionId { get; set; }

        public abstract UADiagnosticsMasks DiagnosticsMasks { get; set; }

        public abstract bool RequireMatchingServerSoftwareCertificates { get; set; }

        public abstract bool RequireNonEmptyServerSignature { get; set; }

        public abstract bool RequireServerEndpointsMatchDiscovery { get; set; }

        public abstract bool RequireTimestampsAsRequested { get; set; }

        public abstract bool RequireUniqueAuthenticationToken { get; set; }

        public abstract bool RequireUniqueServerNonce { get; set; }

        public abstract bool RequireValidAuthenticationToken { get; set; }

        public abstract bool RequireValidServerNonce { get; set; }

        public abstract bool SanitizeReferenceDescriptions { get; set; }

        public abstract bool SelectBestEndpoint { get; set; }

        public abstract bool UpdateEndpointBeforeConnect { get; set; }

        public UserIdentity UserIdentity
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UserIdentity>();
                return default(UserIdentity);
            }

            set
            {
                // UserIdentity keeps the same non-null rule for both reads and writes as the
                // policy objects above.
                ContractUtils.RequiresNotNull(value, "value");
            }
        }

        #endregion Booleans
    }
}
