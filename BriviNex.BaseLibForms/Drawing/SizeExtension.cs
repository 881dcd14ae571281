using System;
using System.Drawing;

namespace BriviNex.BaseLib.Drawing.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="Size"/>.
    /// </summary>
    public static class SizeExtension
    {
        /// <summary>The size with width and height multiplied by the factor's width and height, rounded.</summary>
        public static Size Multiply(this Size size, SizeF factor)
        {
            return new Size((int)Math.Round(size.Width * factor.Width), (int)Math.Round(size.Height * factor.Height));
        } // Multiply
    } // SizeExtension
} // BriviNex.BaseLib.Drawing.Extensions
