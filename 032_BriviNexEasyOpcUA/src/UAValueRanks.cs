#region Using directives

using System.Runtime.InteropServices;

#endregion

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// Predefined OPC UA Value Ranks.
/// </summary>

[ComVisible(false)]
public static class UAValueRanks
{
    /// <summary>
    /// The value can be a scalar or a one dimensional array.
    /// </summary>
    public const int ScalarOrOneDimension = -3;

    /// <summary>
    /// The value can be a scalar or an array with any number of dimensions.
    /// </summary>
    public const int Any = -2;

    /// <summary>
    /// The value is a scalar.
    /// </summary>
    public const int Scalar = -1;

    /// <summary>
    /// The value is an array with one or more dimensions.
    /// </summary>
    public const int OneOrMoreDimensions = 0;

    /// <summary>
    /// The value is an array with exactly one dimension.
    /// </summary>
    public const int OneDimension = 1;

    /// <summary>
    /// The value is an array with exactly two dimensions.
    /// </summary>
    public const int TwoDimensions = 2;
}

}
