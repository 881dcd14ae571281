using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Specifies where a value is read from.
    /// </summary>
    [ComVisible(true)]
    [Description("Specifies where a value is read from.")]
    public enum DADataSource
    {
        /// <summary>Not specified; the component decides.</summary>
        Unspecified = 0,
        /// <summary>From the server's cache.</summary>
        Cache = 1,
        /// <summary>From the device.</summary>
        Device = 2,
        /// <summary>From the cache when the cached value is not older than the requested value age, else from the device.</summary>
        ByValueAge = 3,
    } // DADataSource

    /// <summary>
    /// Specifies the method of reading or writing OPC items.
    /// </summary>
    [ComVisible(true)]
    [Description("Specifies the method of reading or writing OPC items.")]
    public enum DAReadWriteMethod
    {
        /// <summary>Synchronous method.</summary>
        Synchronous = 1,
        /// <summary>Asynchronous method.</summary>
        Asynchronous = 2,
    } // DAReadWriteMethod

    /// <summary>
    /// OPC DA access rights of an item (flags).
    /// </summary>
    [Flags]
    [ComVisible(true)]
    [Description("OPC DA access rights of an item.")]
    public enum DAAccessRights
    {
        /// <summary>No access.</summary>
        None = 0,
        /// <summary>The item can be read.</summary>
        Readable = 1,
        /// <summary>The item can be written.</summary>
        Writable = 2,
        /// <summary>The item can be read and written.</summary>
        ReadableAndWritable = Readable | Writable,
    } // DAAccessRights

    /// <summary>
    /// OPC DA access right of an item, as one choice.
    /// </summary>
    [ComVisible(true)]
    [Description("OPC DA access right of an item.")]
    public enum DAAccessRight
    {
        /// <summary>Not known.</summary>
        Undefined = 0,
        /// <summary>Read only.</summary>
        Readable = 1,
        /// <summary>Write only.</summary>
        Writable = 2,
        /// <summary>Read and write.</summary>
        ReadableAndWritable = 3,
    } // DAAccessRight

    /// <summary>
    /// Specifies which kinds of nodes a browse returns.
    /// </summary>
    [ComVisible(true)]
    [Description("Specifies which kinds of nodes a browse returns.")]
    public enum DABrowseFilter
    {
        /// <summary>Branches and leaves.</summary>
        All = 1,
        /// <summary>Branches only.</summary>
        Branches = 2,
        /// <summary>Leaves only.</summary>
        Leaves = 3,
    } // DABrowseFilter
}
