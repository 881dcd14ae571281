namespace BriviNex.BaseLib.Design
{
    /// <summary>
    /// A type editor for a value of type <see cref="int"/>, with interpretation as milliseconds.
    /// </summary>
    public class MillisecondsInt32Editor : MillisecondsDoubleEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MillisecondsInt32Editor"/> class.
        /// </summary>
        public MillisecondsInt32Editor()
        {
            // This switches the inherited double editor into its Int32 mode. Subclasses inherit
            // the setting.
            IsInt32 = true;
        }
    }
}
