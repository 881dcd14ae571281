/*
 * Editor service that supports only modal dialogs; drop-down requests throw NotSupportedException,
 * so editors that need drop-down UI fail.
 */
using System;
using JetBrains.Annotations;


namespace BriviNex.BaseLib.Presentation.Design.ComponentModel
{

/// <summary>
/// Class providing service for Windows Forms editor.
/// </summary>
class WindowsFormsEditorService : System.Windows.Forms.Design.IWindowsFormsEditorService
{
    public void CloseDropDown()
    {
        throw new NotSupportedException();
    }

    public void DropDownControl(System.Windows.Forms.Control control)
    {
        throw new NotSupportedException();
    }

    public System.Windows.Forms.DialogResult ShowDialog([CanBeNull] System.Windows.Forms.Form dialog)
    {
        // A null dialog shows nothing and yields DialogResult.None.
        return dialog?.ShowDialog() ?? System.Windows.Forms.DialogResult.None;
    }
}

}
