/*
 * Declares the Code Contracts for the _UAClientEngineParameters interface. The ContractClassFor
 * attribute links this abstract class to that interface, so the checks in its accessors apply to
 * every implementation, and the default values returned here only satisfy the compiler. String
 * getters promise non-null results, and the two timing setters reject values below one. Members
 * left abstract carry no contract and leave implementers unconstrained.
 */
namespace BriviNex.EasyOpc.UA.Engine
{
    using BriviNex.BaseLib.Diagnostics.Contracts;

    using System;
    using System.Diagnostics.Contracts;
    using System.Security.Cryptography.X509Certificates;

    using Opc.Ua;

    [ContractClassFor(typeof(_UAClientEngineParameters))]
    internal abstract class _UAClientEngineParametersContract : _UAClientEngineParameters
    {
        #region Properties

        public string ApplicationName
        {
            get
            {
                // Postcondition: an implementation's getter must hand back a non-null name, while
                // the empty setter adds no precondition on assigned values.
                ContractUtils.EnsuresNotNullResult<string>();
                // The default return exists only so the accessor compiles; implementations take
                // the contract, not this value.
                return default(string);
            }

            set
            {
            }
        }

        public string ApplicationUriString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }

            set
            {
            }
        }

        public abstract UAConfigurationSources ConfigurationSources { get; set; }

        public string ProductUriString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }

            set
            {
            }
        }

        public int ReconnectionPeriod
        {
            get { return default(int); }
            set
            {
                // Zero and negative periods fail with ArgumentOutOfRangeException, so 1 is the
                // smallest accepted value.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        public X509Certificate2Collection SoftwareCertificates
        {
            get
            {
                // This property is read-only, and only a non-null collection is promised, so the
                // result may still be empty.
                ContractUtils.EnsuresNotNullResult<X509Certificate2Collection>();
                return default(X509Certificate2Collection);
            }
        }

        public abstract string StandardName { get; set; }

        System.Type _UAClientEngineParameters.GetType()
        {
            // Inside the class the explicit interface member cannot be reached by its simple name,
            // so this call resolves to Object.GetType and returns the runtime type without
            // recursing.
            return this.GetType();
        }

        #endregion

        public abstract string DisplayString { get; }

        #region Setters

        public string ApplicationCertificateStore
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }

            set
            {
            }
        }

        public string ApplicationCertificateSubject
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }

            set
            {
            }
        }

        public string TrustedPeersCertificateStore
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return default(string);
            }

            set
            {
            }
        }

        public int RetrialDelay
        {
            get { return default(int); }
            set
            {
                // Follows the same positive-only rule as ReconnectionPeriod.
                Contract.Requires<System.ArgumentOutOfRangeException>(value > 0);
            }
        }

        #endregion Setters

        #region Booleans

        public abstract bool AllowCertificatePrompt { get; set; }

        public abstract bool UseParallelNotifier { get; set; }

        #endregion Booleans
    }
}
