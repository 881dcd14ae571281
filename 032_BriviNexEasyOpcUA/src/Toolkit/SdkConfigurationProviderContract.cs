using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Diagnostics.Contracts;
using Opc.Ua;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Contract (of canonical methods) for {<see cref="ISdkConfigurationProvider"/>}.
	/// Toolkit-specific code.
	/// </summary>
	[ContractClassFor(typeof(ISdkConfigurationProvider))]
	internal abstract class SdkConfigurationProviderContract : ISdkConfigurationProvider
	{
	}
}
