#region Using directives

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.ComponentModel.Utilities;
using BriviNex.BaseLib.Diagnostics.Contracts;

using JetBrains.Annotations;
#endregion

namespace BriviNex.BaseLib.ComponentModel.Extensions
{
/// <summary>
/// Extensions for the <see cref="Component"/> class.
/// </summary>
[ComVisible(false)]
public static class ComponentExtension
{
    /// <summary>
    /// Returns a value indicating whether the <paramref name="component"/> is in design mode.
    /// </summary>
    /// <param name="component"> The component. </param>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static bool GetHostDesignMode([NotNull] this Component component)
    {
    ContractUtils.RequiresNotNull(component, "component");
    // Without a site there is no host to ask, so the process-wide LicenseManager usage mode
    // decides.
    return component.Site == null
      ? LicenseManagerUtilities.IsDesigntimeMode()
      : component.GetHostDesignModeInternal();
    }

    /// <summary>
    /// Returns a value indicating whether the host that sites the <paramref name="component"/> is in design mode.
    /// </summary>
    internal static bool GetHostDesignModeInternal([NotNull] this Component component)
    {
    ContractUtils.RequiresNotNull(component, "component");
    return (component.Site != null) && component.Site.DesignMode;
    }
}
}
