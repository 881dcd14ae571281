namespace BriviNex.BaseLib.Design
{
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Forms.Common;

    /// <summary>
    /// Specialization of <see cref="MillisecondsDoubleEditor"/> for Int32 values
    /// </summary>
    public class MillisecondsInt32Editor : MillisecondsDoubleEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MillisecondsInt32Editor()
        {
            // Int mode is fixed regardless of the value's type, so edited values must unbox to
            // int.
            IsInt32 = true;
        }
    }
}
