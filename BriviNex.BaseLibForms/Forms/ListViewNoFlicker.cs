using System.Windows.Forms;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// A list view that paints double-buffered, so frequent updates do not flicker.
    /// </summary>
    public class ListViewNoFlicker : ListView
    {
        public ListViewNoFlicker()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
        } // ListViewNoFlicker
    } // ListViewNoFlicker
} // BriviNex.BaseLib.Forms
