using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.ComponentModel
{
/// <summary>
/// Provides the base class for an object granting license features.
/// </summary>
/// <remarks>
/// <para>
/// Descendants of this class should be used as the return value from <see cref="LicenseProvider.GetLicense"/>,
/// rather than the built-in <see cref="License"/> class.
/// </para>
/// </remarks>
[ContractClass(typeof(ParameterizedLicenseContract))]
[ComVisible(false)]
public abstract class ParameterizedLicense : License
{
    /// <summary>
    /// Determines whether a specific option is allowed by this license object.
    /// </summary>
    /// <param name="optionName">Name of the option to determine.</param>
    /// <returns>
    /// <c>true</c> if the option is allowed by this license object;
    /// <c>false</c> if the option is disabled by this license object.
    /// </returns>
    public abstract bool IsOptionAllowed([NotNull] string optionName);

    /// <summary>
    /// Protected, so only derived license types can be created.
    /// </summary>
    protected ParameterizedLicense()
    {
    }
}

/// <summary>
/// Holds the contracts the rewriter attaches to every override of IsOptionAllowed. It is never
/// instantiated.
/// </summary>
[ContractClassFor(typeof(ParameterizedLicense))]
internal abstract class ParameterizedLicenseContract : ParameterizedLicense
{
    /// <summary>
    /// Requires a non-null optionName in every implementation. The return value here is only a
    /// placeholder the rewriter discards.
    /// </summary>
    public override bool IsOptionAllowed(string optionName)
    {
        // This check is inherited by all overrides of IsOptionAllowed, so implementations need not
        // repeat it.
        ContractUtils.RequiresNotNull(optionName, "optionName");

        // This value is never seen by callers; only the contract above is carried over.
        return false;
    }
}

}
