using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Formatting
{
    /// <summary>
    /// Parses format strings of a <see cref="CommonFormatter{TArg}"/> into sections of
    /// <see cref="FormatElement"/>s. CommonFormatter only declares its parser here; no member of it is called.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class FormatParser
    {
    } // FormatParser
} // BriviNex.BaseLib.Formatting
