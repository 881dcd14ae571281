using System;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Connectivity
{
    /// <summary>
    /// Directions in which a member of an arguments object carries data in a point operation.
    /// </summary>
    [Flags]
    [CLSCompliant(true), ComVisible(false)]
    public enum ArgumentDirections
    {
        /// <summary>The member carries no data.</summary>
        None = 0,

        /// <summary>The member is an input of the operation.</summary>
        Input = 1,

        /// <summary>The member is an output of the operation.</summary>
        Output = 2,

        /// <summary>The member is both an input and an output of the operation.</summary>
        InputOutput = Input | Output,

        /// <summary>Same as <see cref="Input"/>.</summary>
        In = Input,

        /// <summary>Same as <see cref="Output"/>.</summary>
        Out = Output,

        /// <summary>Same as <see cref="InputOutput"/>.</summary>
        Inout = InputOutput,

        /// <summary>Same as <see cref="InputOutput"/>.</summary>
        InOut = InputOutput,

        /// <summary>The member holds the result of the operation.</summary>
        Result = 4,
    } // ArgumentDirections
}
