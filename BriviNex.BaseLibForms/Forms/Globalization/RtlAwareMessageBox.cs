using System.Globalization;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Globalization
{
    /// <summary>
    /// Shows message boxes that read right to left when the current UI culture does.
    /// </summary>
    public static class RtlAwareMessageBox
    {
        public static DialogResult Show([CanBeNull] string text, [CanBeNull] string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        } // Show

        public static DialogResult Show([CanBeNull] IWin32Window owner, [CanBeNull] string text, [CanBeNull] string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            MessageBoxOptions options = 0;
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                options = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
        } // Show
    } // RtlAwareMessageBox
} // BriviNex.BaseLib.Forms.Globalization
