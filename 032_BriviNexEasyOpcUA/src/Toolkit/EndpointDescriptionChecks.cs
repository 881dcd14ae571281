using System;

namespace BriviNex.EasyOpc.UA.Toolkit
{

/// <summary>
/// Level of checking of endpoint descriptions.
/// </summary>
[Flags]
internal enum EndpointDescriptionChecks
{
	/// <summary>
	/// No checking.
	/// </summary>
	None = 0x0000,

	/// <summary>
	/// The endpoint URL is checked.
	/// </summary>
	EndpointUrl = 0x0001,

	/// <summary>
	/// Server application is checked to conform to the default (if not specified).
	/// </summary>
	ServerApplication = 0x0002,

	/// <summary>
	/// Server certificate is checked to conform to the default (if not specified).
	/// </summary>
	ServerCertificate = 0x0004,

	/// <summary>
	/// Security mode is checked to be one from the specified set (if a set is specified).
	/// </summary>
	SecurityMode = 0x0008,

	/// <summary>
	/// Security policy is checked to be one from the specified set (if a set is specified).
	/// </summary>
	SecurityPolicyUri = 0x0010,

	/// <summary>
	/// User identity tokens are checked to be one from the specified set (if a set is specified).
	/// </summary>
	UserIdentityTokens = 0x0020,

	/// <summary>
	/// Transport profile is checked to conform to the default (if not specified).
	/// </summary>
	TransportProfileUri = 0x0040,

	/// <summary>
	/// The host name is matched with host names specified in the certificate.
	/// </summary>
	HostMatchCertificate = 0x0100,

	/// <summary>
	/// The set of discovery URLs is filtered so that it only contains valid URLs.
	/// </summary>
	ValidDiscoveryUrls = 0x0200,

	/// <summary>
	/// Strict URL matching is used.
	/// </summary>
	StrictUrlMatch = 0x10000,

	/// <summary>
	/// Everything is checked.
	/// </summary>
	All = EndpointUrl | ServerApplication | ServerCertificate | SecurityMode | SecurityPolicyUri
		| UserIdentityTokens | TransportProfileUri | HostMatchCertificate | ValidDiscoveryUrls | StrictUrlMatch
}

} // namespace BriviNex.EasyOpc.UA.Toolkit
