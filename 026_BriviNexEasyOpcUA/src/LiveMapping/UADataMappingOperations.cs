using System;
using System.ComponentModel;
using System.Drawing.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// Specifies the operations for a data mapping member.
    /// </summary>
    [Flags]
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [Designable]
    public enum UADataMappingOperations
    {
        /// <summary>
        /// No operations.
        /// </summary>
        None = 0,

        /// <summary>
        /// Read operation.
        /// </summary>
        Read = 1,

        /// <summary>
        /// Write operation.
        /// </summary>
        Write = 2,

        /// <summary>
        /// Subscribe operation.
        /// </summary>
        Subscribe = 4,

        /// <summary>
        /// Read and write operation.
        /// </summary>
        ReadAndWrite = Read | Write,

        /// <summary>
        /// Read and subscribe operation.
        /// </summary>
        ReadAndSubscribe = Read | Subscribe,

        /// <summary>
        /// Write and subscribe operation.
        /// </summary>
        WriteAndSubscribe = Write | Subscribe,

        /// <summary>
        /// All supported operations.
        /// </summary>
        All = Read | Write | Subscribe
    }
}
