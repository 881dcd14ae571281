// ReSharper disable CheckNamespace

using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

#region Using directives

#endregion

namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    ///     Class that defines common items that are needed in order for compilation of SWTB tasks.
    /// </summary>
    /// <remarks>
    ///     Actually it seems this class is no longer used by SWTB, only items from this class are needed to build issued tasks.
    /// </remarks>
    [ComVisible(false)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    public static class Common
    {
        #region Enumerations

        /// <summary>
        ///     Type of location for data access operation.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        [Obsolete("This enumeration is only made available to assist in migrating older code.")]
        public enum DataLocation
        {
            /// <summary>
            ///     The operation should take place against the device.
            /// </summary>
            Device = 0,

            /// <summary>
            ///     The operation should take place against the cache.
            /// </summary>
            Cache = 1
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Delegate for an event informing about new tags values or qualities.
        /// </summary>
        [Obsolete("This delegate is only made available to assist in migrating older code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public delegate void NewDataEvent([NotNull] ITagVTQ[] tags, [CanBeNull] object tag);

        /// <summary>
        ///     Delegate for a call informing about completion of an advanced asynchronous operation.
        /// </summary>
        [Obsolete("This delegate is only made available to assist in migrating older code.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public delegate void AsyncComplete([NotNull] ITagVTQ[] tags, [CanBeNull] Exception caughtException, [CanBeNull] object tag);

        #endregion
    }
}
