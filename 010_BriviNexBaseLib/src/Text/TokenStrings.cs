using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Text
{
    /// <summary>
    /// A collection of utility functions for managing strings representing tokens.
    /// </summary>
    [ComVisible(false)]
    public static class TokenStrings
    {
    }
}
