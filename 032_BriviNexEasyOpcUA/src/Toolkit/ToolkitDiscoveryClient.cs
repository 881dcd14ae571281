// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable UnusedMember.Global
// ReSharper disable CheckNamespace

namespace BriviNex.EasyOpc.UA.Toolkit
{

/// <summary>
/// Implements the SDK discovery client functionality.
/// </summary>
[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2117:AptcaTypesShouldOnlyExtendAptcaBaseTypes")]
[System.Security.SecurityCritical]
public class ToolkitDiscoveryClient : Opc.Ua.DiscoveryClient, ISdkDiscoveryClient, System.IDisposable
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ToolkitDiscoveryClient"/> class.
    /// </summary>
    /// <param name="channel">A Channel object, which manages a connection with a Discovery server.</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public ToolkitDiscoveryClient([JetBrains.Annotations.NotNull] Opc.Ua.ITransportChannel channel) 
  : 
    base(channel)
    {
        // C# runs the base(channel) initializer first, so the base constructor has already
        // received the channel when this null check runs.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(channel, nameof(channel));
    }

    #region Creation Methods

    /// <summary>
    /// Connects to a Discovery server.
    /// </summary>
    /// <param name="discoveryUrl">The URL for the Discovery endpoint.</param>
    /// <returns>
    /// A new DiscoveryClient object connected to the specified endpoint.
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [JetBrains.Annotations.NotNull]
    public static ToolkitDiscoveryClient Create([JetBrains.Annotations.NotNull] System.Uri discoveryUrl)
    {
        // Only the URL is required; this overload takes no other argument.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(discoveryUrl, nameof(discoveryUrl));
        // Declares that the result is never null, matching the NotNull annotation on the method.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<ToolkitDiscoveryClient>();
        return default(ToolkitDiscoveryClient);
    }

    /// <summary>
    /// Connects to a Discovery server.
    /// </summary>
    /// <param name="discoveryUrl">The URL for the Discovery endpoint.</param>
    /// <param name="configuration">Configuration for the endpoint (best obtained from an Endpoint Description).</param>
    /// <returns>
    /// A new DiscoveryClient object connected to the specified endpoint.
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [JetBrains.Annotations.NotNull]
    public static ToolkitDiscoveryClient Create([JetBrains.Annotations.NotNull] System.Uri discoveryUrl, [JetBrains.Annotations.CanBeNull] Opc.Ua.EndpointConfiguration configuration)
    {
        // The configuration is annotated CanBeNull, so only the URL is checked.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(discoveryUrl, nameof(discoveryUrl));
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<ToolkitDiscoveryClient>();
        return default(ToolkitDiscoveryClient);
    }

    /// <summary>
    /// Connects to a Discovery server.
    /// </summary>
    /// <param name="discoveryUrl">The URL for the Discovery endpoint.</param>
    /// <param name="bindingFactory">The binding factory.</param>
    /// <param name="configuration">Configuration for the endpoint (best obtained from an Endpoint Description).</param>
    /// <returns>
    /// A new DiscoveryClient object connected to the specified endpoint.
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
    [JetBrains.Annotations.NotNull]
    public static ToolkitDiscoveryClient Create([JetBrains.Annotations.NotNull] System.Uri discoveryUrl, [JetBrains.Annotations.CanBeNull] Opc.Ua.BindingFactory bindingFactory, [JetBrains.Annotations.CanBeNull] Opc.Ua.EndpointConfiguration configuration)
    {
        // The binding factory and configuration are both annotated CanBeNull, so only the URL is
        // checked.
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(discoveryUrl, nameof(discoveryUrl));
        BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<ToolkitDiscoveryClient>();
        return default(ToolkitDiscoveryClient);
    }

    #endregion

    /// <summary>
	/// Closes the session with the server and releases all related resources.
	/// </summary>
    /// <remarks>Closes the current UA connection and release all related resources.</remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [System.Security.SecurityCritical]
    protected override void Dispose(bool disposing)
    {
        // Close runs whether disposing is true or false, and it runs before base.Dispose so the
        // channel is closed while the base object is still intact.
        Close();
        base.Dispose(disposing);
    }
}
} // namespace
