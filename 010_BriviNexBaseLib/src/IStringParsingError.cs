using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents an error in string parsing.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface IStringParsingError : ITextParsingError
    {
    } // IStringParsingError
} // BriviNex.BaseLib
