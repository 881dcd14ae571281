using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Defines severity codes.
    /// </summary>
    [Designable]
    [ComVisible(true)]
    [Guid("5A70CB34-9256-4C98-9DDB-9B3EC93154E1")]
    [Description("Defines severity codes.")]
    public enum UASeverity
    {
        /// <summary>
        /// The operation completed successfully.
        /// </summary>
        [Description("The operation completed successfully.")]
        GoodOrSuccess = 0,

        /// <summary>
        /// The operation completed however its outputs may not be usable.
        /// </summary>
        [Description("The operation completed however its outputs may not be usable.")]
        UncertainOrWarning = 1,

        /// <summary>
        /// The operation failed.
        /// </summary>
        [Description("The operation failed.")]
        BadOrFailure = 2,
    }
}
