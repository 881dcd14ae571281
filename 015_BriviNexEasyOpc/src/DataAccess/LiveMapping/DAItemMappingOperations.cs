using System;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// The mapping operations (read, write, subscribe) that an OPC-DA item mapping takes part in.
    /// </summary>
    [Flags]
    public enum DAItemMappingOperations
    {
        /// <summary>No operation.</summary>
        None = 0,
        /// <summary>Read.</summary>
        Read = 1,
        /// <summary>Write.</summary>
        Write = 2,
        /// <summary>Read and write.</summary>
        ReadWrite = Read | Write,
        /// <summary>Subscribe (and unsubscribe).</summary>
        Subscribe = 4,
        /// <summary>Subscriptions (same as <see cref="Subscribe"/>).</summary>
        Subscriptions = Subscribe,
        /// <summary>All operations.</summary>
        All = Read | Write | Subscribe,
    } // DAItemMappingOperations
}
