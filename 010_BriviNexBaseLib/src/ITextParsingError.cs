using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents an error in text parsing.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface ITextParsingError : IGenericError
    {
    } // ITextParsingError
} // BriviNex.BaseLib
