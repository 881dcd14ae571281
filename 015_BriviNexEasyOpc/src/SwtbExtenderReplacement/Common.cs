using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
namespace BriviNex.EasyOpc.SwtbExtenderReplacement
{
    /// <summary>
    /// Contains declarations common to <i>SWTbExtender</i>.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    [Obsolete("This class is only made available to assist in migrating older code.")]
    public static class Common
    {
        /// <summary>
        /// A delegate signature for the completion of an asynchronous data change or write operation.
        /// </summary>
        /// <param name="tags">A collection of <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.ITagVTQ"/> tags that caused the event.</param>
        /// <param name="caughtException">An exception object that occurred within the data change/write complete event, or <b>null</b>.</param>
        /// <param name="tag">An arbitrary data transferred from an earlier call to the Subscribe or Write method.</param>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        [Obsolete("This delegate is only made available to assist in migrating older code.")]
        public delegate void AsyncComplete([NotNull] ITagVTQ[] tags, [CanBeNull] Exception caughtException, [CanBeNull] Object tag);

        /// <summary>
        /// Specifies whether the current property value should be read from an OPC device or from the cached value.
        /// </summary>
        /// <exclude/>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        [Obsolete("This enumeration is only made available to assist in migrating older code.")]
        public enum DataLocation
        {
            /// <summary>
            /// Read the property's value from the server.
            /// </summary>
            Device = 0x00,
            /// <summary>
            /// Read the property's value from cache if possible.
            /// </summary>
            Cache = 0x01,
        }

        /// <summary>
        /// A delegate signature of the <c>NewDataEvent</c> event types.
        /// </summary>
        /// <param name="tags">A collection of <see cref="BriviNex.EasyOpc.SwtbExtenderReplacement.ITagVTQ"/> tags that caused the event.</param>
        /// <param name="tag">An arbitrary data transferred from an earlier call to the Subscribe or Write method.</param>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        [Obsolete("This delegate is only made available to assist in migrating older code.")]
        public delegate void NewDataEvent([NotNull] ITagVTQ[] tags, [CanBeNull] Object tag);
    }
}
