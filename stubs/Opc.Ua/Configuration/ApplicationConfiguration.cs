// Stand-in for the OPC UA .NET stack (Opc.Ua.ApplicationConfiguration, SecurityConfiguration, CertificateIdentifier,
// CertificateTrustList, CertificateValidator, ServiceMessageContext, EndpointConfiguration, BindingFactory,
// ConfiguredEndpoint, SecurityPolicies, Namespaces): the client configuration, read with the DataContractSerializer
// from the stack's configuration XML (namespace http://opcfoundation.org/UA/SDK/Configuration.xsd). Security is
// None only: no certificate is created, looked up in a store or checked.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Opc.Ua
{
    public static class Namespaces
    {
        public const string OpcUa = "http://opcfoundation.org/UA/";
        public const string OpcUaConfig = "http://opcfoundation.org/UA/SDK/Configuration.xsd";
        public const string OpcUaXsd = "http://opcfoundation.org/UA/2008/02/Types.xsd";
    } // Namespaces

    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class ApplicationConfiguration
    {
        [DataMember(Order = 0, IsRequired = false)] public string ApplicationName { get; set; }
        [DataMember(Order = 1, IsRequired = false)] public string ApplicationUri { get; set; }
        [DataMember(Order = 2, IsRequired = false)] public string ProductUri { get; set; }
        [DataMember(Order = 3, IsRequired = false)] public ApplicationType ApplicationType { get; set; }
        [DataMember(Order = 4, IsRequired = false)] public SecurityConfiguration SecurityConfiguration { get; set; }
        [DataMember(Order = 6, IsRequired = false)] public TransportQuotas TransportQuotas { get; set; }
        [DataMember(Order = 8, IsRequired = false)] public ClientConfiguration ClientConfiguration { get; set; }

        /// <summary>Made by <see cref="Validate"/>; null before.</summary>
        public CertificateValidator CertificateValidator { get; set; }

        /// <summary>Checks the configuration for the application type and makes its certificate validator.</summary>
        public void Validate(ApplicationType applicationType)
        {
            if (string.IsNullOrEmpty(ApplicationName))
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "ApplicationName must be specified.");
            if (SecurityConfiguration == null)
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "SecurityConfiguration must be specified.");
            if (applicationType != ApplicationType.Server && ClientConfiguration == null)
                ClientConfiguration = new ClientConfiguration();
            if (TransportQuotas == null)
                TransportQuotas = new TransportQuotas();
            if (CertificateValidator == null)
                CertificateValidator = new CertificateValidator();
            CertificateValidator.Update(SecurityConfiguration);
        }

        public ServiceMessageContext CreateMessageContext()
        {
            return new ServiceMessageContext
            {
                MaxMessageSize = TransportQuotas == null ? ServiceMessageContext.DefaultMaxMessageSize : TransportQuotas.MaxMessageSize
            };
        }

        /// <summary>The configuration file named by the &lt;ConfigurationLocation&gt; of the named section of the App.config; null when there is none.</summary>
        public static string GetFilePathFromAppConfig(string sectionName)
        {
            object section;
            try { section = ConfigurationManager.GetSection(sectionName); }
            catch (ConfigurationException) { return null; }
            if (section is XmlElement element)
            {
                foreach (XmlNode node in element.GetElementsByTagName("FilePath", Namespaces.OpcUaConfig))
                    return Utils.GetAbsoluteFilePath(node.InnerText);
            }
            return null;
        }

        /// <summary>Reads a configuration file written in the stack's XML form.</summary>
        public static ApplicationConfiguration Load(string filePath)
        {
            using (var reader = XmlReader.Create(filePath, new XmlReaderSettings { XmlResolver = null }))
            {
                var serializer = new DataContractSerializer(typeof(ApplicationConfiguration));
                return (ApplicationConfiguration)serializer.ReadObject(reader, false);
            }
        }
    } // ApplicationConfiguration

    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class SecurityConfiguration
    {
        [DataMember(Order = 0, IsRequired = false)] public CertificateIdentifier ApplicationCertificate { get; set; }
        [DataMember(Order = 1, IsRequired = false)] public CertificateTrustList TrustedIssuerCertificates { get; set; } = new CertificateTrustList();
        [DataMember(Order = 2, IsRequired = false)] public CertificateTrustList TrustedPeerCertificates { get; set; } = new CertificateTrustList();
        [DataMember(Order = 5, IsRequired = false)] public bool AutoAcceptUntrustedCertificates { get; set; }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            TrustedIssuerCertificates = new CertificateTrustList();
            TrustedPeerCertificates = new CertificateTrustList();
        }
    } // SecurityConfiguration

    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class TransportQuotas
    {
        [DataMember(Order = 0, IsRequired = false)] public int OperationTimeout { get; set; } = 120000;
        [DataMember(Order = 3, IsRequired = false)] public int MaxMessageSize { get; set; } = ServiceMessageContext.DefaultMaxMessageSize;
    } // TransportQuotas

    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class ClientConfiguration
    {
        [DataMember(Order = 0, IsRequired = false)] public int DefaultSessionTimeout { get; set; } = 60000;
        [DataMember(Order = 5, IsRequired = false)] public int MinSubscriptionLifetime { get; set; } = 10000;
    } // ClientConfiguration

    /// <summary>Names a certificate in a store. The stand-in keeps no stores: <see cref="Find(bool)"/> finds nothing.</summary>
    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class CertificateIdentifier
    {
        [DataMember(Order = 0, IsRequired = false)] public string StoreType { get; set; }
        [DataMember(Order = 1, IsRequired = false)] public string StorePath { get; set; }
        [DataMember(Order = 2, IsRequired = false)] public string SubjectName { get; set; }
        [DataMember(Order = 3, IsRequired = false)] public string Thumbprint { get; set; }

        public X509Certificate2 Certificate { get; set; }

        public X509Certificate2 Find() { return Find(false); }
        public X509Certificate2 Find(bool needPrivateKey) { return Certificate; }

        public override string ToString() { return SubjectName ?? Thumbprint ?? ""; }
    } // CertificateIdentifier

    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class CertificateTrustList
    {
        [DataMember(Order = 0, IsRequired = false)] public string StoreType { get; set; }
        [DataMember(Order = 1, IsRequired = false)] public string StorePath { get; set; }
    } // CertificateTrustList

    public class CertificateValidationEventArgs : EventArgs
    {
        public CertificateValidationEventArgs(ServiceResult error, X509Certificate2 certificate) { Error = error; Certificate = certificate; }
        public ServiceResult Error { get; private set; }
        public X509Certificate2 Certificate { get; private set; }
        public bool Accept { get; set; }
    } // CertificateValidationEventArgs

    public delegate void CertificateValidationEventHandler(CertificateValidator sender, CertificateValidationEventArgs e);

    /// <summary>
    /// Decides on a peer certificate. With security None no certificate is exchanged; a certificate given to
    /// <see cref="Validate"/> is trusted when accepted earlier in this run or by a handler of <see cref="CertificateValidation"/>.
    /// </summary>
    public class CertificateValidator
    {
        private readonly HashSet<string> _acceptedThumbprints = new HashSet<string>();

        public event CertificateValidationEventHandler CertificateValidation;

        /// <summary>Reloads from the security configuration, dropping the certificates accepted in memory.</summary>
        public void Update(SecurityConfiguration configuration)
        {
            lock (_acceptedThumbprints) _acceptedThumbprints.Clear();
        }

        public void Validate(X509Certificate2 certificate)
        {
            if (certificate == null) return;
            lock (_acceptedThumbprints)
                if (_acceptedThumbprints.Contains(certificate.Thumbprint)) return;
            var args = new CertificateValidationEventArgs(new ServiceResult(StatusCodes.BadCertificateUntrusted), certificate);
            CertificateValidation?.Invoke(this, args);
            if (!args.Accept) throw new ServiceResultException(args.Error);
            lock (_acceptedThumbprints) _acceptedThumbprints.Add(certificate.Thumbprint);
        }
    } // CertificateValidator

    public class ServiceMessageContext
    {
        public const int DefaultMaxMessageSize = 4 * 1024 * 1024;

        public int MaxMessageSize { get; set; } = DefaultMaxMessageSize;
        public NamespaceTable NamespaceUris { get; set; } = new NamespaceTable();
    } // ServiceMessageContext

    public class EndpointConfiguration
    {
        public int OperationTimeout { get; set; } = 120000;
        public int MaxMessageSize { get; set; } = ServiceMessageContext.DefaultMaxMessageSize;

        public static EndpointConfiguration Create() { return new EndpointConfiguration(); }

        public static EndpointConfiguration Create(ApplicationConfiguration applicationConfiguration)
        {
            var configuration = new EndpointConfiguration();
            if (applicationConfiguration != null && applicationConfiguration.TransportQuotas != null)
            {
                configuration.OperationTimeout = applicationConfiguration.TransportQuotas.OperationTimeout;
                configuration.MaxMessageSize = applicationConfiguration.TransportQuotas.MaxMessageSize;
            }
            return configuration;
        }
    } // EndpointConfiguration

    /// <summary>Chooses the transport of a URL; the stand-in has the one in-process transport to the simulated server.</summary>
    public class BindingFactory
    {
        public static readonly BindingFactory Default = new BindingFactory();

        public static BindingFactory Create(ApplicationConfiguration configuration, ServiceMessageContext context) { return Default; }
    } // BindingFactory

    public class ConfiguredEndpointCollection : List<ConfiguredEndpoint> { }

    public class ConfiguredEndpoint
    {
        public ConfiguredEndpoint(ConfiguredEndpointCollection collection, EndpointDescription description)
            : this(collection, description, null) { }

        public ConfiguredEndpoint(ConfiguredEndpointCollection collection, EndpointDescription description, EndpointConfiguration configuration)
        {
            Collection = collection;
            Description = description ?? throw new ArgumentNullException(nameof(description));
            Configuration = configuration;
            if (description.UserIdentityTokens != null && description.UserIdentityTokens.Count > 0)
                SelectedUserTokenPolicy = description.UserIdentityTokens[0];
        }

        public ConfiguredEndpointCollection Collection { get; private set; }
        public EndpointDescription Description { get; private set; }
        public EndpointConfiguration Configuration { get; set; }
        public bool UpdateBeforeConnect { get; set; }
        public UserTokenPolicy SelectedUserTokenPolicy { get; set; }
        public Uri EndpointUrl { get { return Utils.ParseUri(Description.EndpointUrl); } }

        /// <summary>Asks the server for its endpoints and takes the one matching the current security mode and policy.</summary>
        public void UpdateFromServer(BindingFactory bindingFactory)
        {
            Uri url = EndpointUrl;
            using (DiscoveryClient client = DiscoveryClient.Create(url, Configuration))
            {
                EndpointDescriptionCollection endpoints = client.GetEndpoints(null);
                foreach (EndpointDescription endpoint in endpoints)
                {
                    if (endpoint.SecurityMode == Description.SecurityMode
                        && (Description.SecurityPolicyUri == null || endpoint.SecurityPolicyUri == Description.SecurityPolicyUri))
                    {
                        Description = endpoint;
                        SelectedUserTokenPolicy = endpoint.UserIdentityTokens.Count > 0 ? endpoint.UserIdentityTokens[0] : null;
                        return;
                    }
                }
                throw new ServiceResultException(StatusCodes.BadSecurityPolicyRejected, "The server has no endpoint with the requested security.");
            }
        }

        public override string ToString() { return Description.EndpointUrl; }
    } // ConfiguredEndpoint

    public static class SecurityPolicies
    {
        public const string BaseUri = "http://opcfoundation.org/UA/SecurityPolicy#";
        public const string None = BaseUri + "None";
        public const string Basic128Rsa15 = BaseUri + "Basic128Rsa15";
        public const string Basic256 = BaseUri + "Basic256";
        public const string Basic256Sha256 = BaseUri + "Basic256Sha256";

        public static string[] GetDisplayNames() { return new[] { "None", "Basic128Rsa15", "Basic256", "Basic256Sha256" }; }

        public static string GetUri(string displayName)
        {
            foreach (string name in GetDisplayNames())
                if (name == displayName) return BaseUri + name;
            return null;
        }
    } // SecurityPolicies

    public static class Profiles
    {
        public const string UaTcpTransport = "http://opcfoundation.org/UA-Profile/Transport/uatcp-uasc-uabinary";
    } // Profiles
}
