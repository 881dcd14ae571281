using System.Drawing;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Drawing.Utilities
{
    /// <summary>
    /// Bitmap helpers.
    /// </summary>
    public static class BitmapUtilities
    {
        /// <summary>A bitmap of the icon, keeping its transparency.</summary>
        [NotNull]
        public static Bitmap FromIcon([NotNull] Icon icon)
        {
            return icon.ToBitmap();
        } // FromIcon
    } // BitmapUtilities
} // BriviNex.BaseLib.Drawing.Utilities
