using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Extensions
{
    /// <summary>
    /// Extension methods for Windows Forms controls.
    /// </summary>
    public static class FormsExtension
    {
        /// <summary>Runs the action on the control's thread (directly when already there).</summary>
        public static void InvokeIfRequired([NotNull] this Control control, [NotNull] Action action)
        {
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        } // InvokeIfRequired

        /// <summary>Sets the tool tip of the control and shows it at once.</summary>
        public static void ShowAndSetToolTip([NotNull] this ToolTip toolTip, [NotNull] Control control, [CanBeNull] string caption)
        {
            toolTip.SetToolTip(control, caption);
            if (!string.IsNullOrEmpty(caption) && control.IsHandleCreated)
                toolTip.Show(caption, control, 0, control.Height, toolTip.AutoPopDelay);
        } // ShowAndSetToolTip

        /// <summary>The selected items of the list view, as an array.</summary>
        [NotNull]
        public static ListViewItem[] GetSelectedItems([NotNull] this ListView listView)
        {
            return listView.SelectedItems.Cast<ListViewItem>().ToArray();
        } // GetSelectedItems

        /// <summary>Removes the given items from the collection.</summary>
        public static void RemoveRange([NotNull] this ListView.ListViewItemCollection items, [NotNull] IEnumerable<ListViewItem> itemsToRemove)
        {
            foreach (var item in itemsToRemove.ToList())
                items.Remove(item);
        } // RemoveRange

        /// <summary>Sets the text of the sub-item only when it differs, so an unchanged item is not repainted.</summary>
        public static void ModifyText([NotNull] this ListViewItem.ListViewSubItem subItem, [CanBeNull] string text)
        {
            if (subItem.Text != text)
                subItem.Text = text;
        } // ModifyText
    } // FormsExtension
} // BriviNex.BaseLib.Forms.Extensions
