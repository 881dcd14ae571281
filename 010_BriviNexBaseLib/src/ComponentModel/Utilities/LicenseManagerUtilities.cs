#region Using directives

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
#endregion

namespace BriviNex.BaseLib.ComponentModel.Utilities
{
/// <summary>
/// Utilities for the <see cref="LicenseManager"/> class.
/// </summary>
[ComVisible(false)]
public static class LicenseManagerUtilities
{
    /// <summary>
    /// Returns a value indicating whether the current process is used at designtime (IDE etc.).
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Designtime")]
    public static bool IsDesigntimeMode()
    {
        // UsageMode is Designtime while a designer creates components.
        return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }

    /// <summary>
    /// Returns a value indicating whether the current process is used at runtime (standard .NET process).
    /// </summary>
    public static bool IsRuntimeMode()
    {
        // LicenseUsageMode has only Runtime and Designtime, so this is always the opposite of
        // IsDesigntimeMode.
        return LicenseManager.UsageMode == LicenseUsageMode.Runtime;
    }
}
}
