using System;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// A reference holder for a value, so that the value can be changed where the holder is stored.
    /// </summary>
    [CLSCompliant(true)]
    public class Wrapper<T>
    {
        /// <summary>
        /// Initializes the wrapper with a value.
        /// </summary>
        public Wrapper(T wrapped)
        {
            Wrapped = wrapped;
        }

        /// <summary>
        /// The wrapped value.
        /// </summary>
        public T Wrapped { get; set; }
    } // Wrapper
}
