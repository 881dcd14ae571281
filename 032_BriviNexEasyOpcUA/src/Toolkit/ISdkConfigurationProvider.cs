using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Abstracts configuration of OPC Foundation UA .NET SDK.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sdk")]
	[SecuritySafeCritical]
	[CLSCompliant(false)]
	[ComVisible(false)]
	[ContractClass(typeof(SdkConfigurationProviderContract))]
	public interface ISdkConfigurationProvider
	{
		/// <summary>
		/// Retrieves the SDK security configuration object.
		/// </summary>
		/// <param name="sdkApplicationInstance">
		/// .NET SDK application instance.
		/// </param>
		/// <param name="sdkApplicationConfiguration">
		/// On successful return, contains the SDK security configuration object.
		/// </param>
		/// <returns>
		/// <c>null</c> value in case of success; exception object if the method has failed.
		/// </returns>
		[CanBeNull]
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "sdk")]
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#")]
		Exception GetConfiguration([NotNull] Opc.Ua.Configuration.ApplicationInstance sdkApplicationInstance, [CanBeNull] out ApplicationConfiguration sdkApplicationConfiguration);
	}

} // namespace
