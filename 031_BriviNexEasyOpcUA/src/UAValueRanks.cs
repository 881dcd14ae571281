using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The constants that define the value rank.
    /// </summary>
    /// <seealso cref="UADataElement.ValueRank"/>
    [ComVisible(false)]
    public static class UAValueRanks
    {
        /// <summary>
        /// The Value is a one-dimensional array or a scalar value.
        /// </summary>
        public const int ScalarOrOneDimension = -3;

        /// <summary>
        /// The value may have any number of dimensions.
        /// </summary>
        public const int Any = -2;

        /// <summary>
        /// The value is a scalar.
        /// </summary>
        public const int Scalar = -1;

        /// <summary>
        /// The value is an array with any number of dimensions.
        /// </summary>
        public const int OneOrMoreDimensions = 0;

        /// <summary>
        /// The value is an array with <b>one</b> dimension.
        /// </summary>
        public const int OneDimension = 1;

        /// <summary>
        /// The value is an array with <b>two</b> dimensions.
        /// </summary>
        public const int TwoDimensions = 2;
    }
}
