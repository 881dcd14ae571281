using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Describes additional outcome information for "write" operations.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(false)]
    public class UAWriteOutcome
    {
        /// <summary>
        /// Gets or sets the value whether a clamp has been applied in the write operation.
        /// </summary>
        /// <value>A value indicating whether clamp has been applied.</value>
        public bool Clamped
        {
            // False on a fresh instance, meaning no clamp until the write sets it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value whether the write operation will complete asynchronously.
        /// </summary>
        /// <value>The write operation will complete asynchronously.</value>
        public bool CompletesAsynchronously
        {
            // False by default, meaning the write is treated as complete when it returns.
            get;
            set;
        }
    }
}
