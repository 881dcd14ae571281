using System;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Shows notifications one at a time, at the bottom right corner of the screen; a notification waits until
    /// the one before it closes.
    /// </summary>
    public class SimpleNotifier : INotifier
    {
        /// <summary>
        /// Initializes the notifier for controls of the given size.
        /// </summary>
        public SimpleNotifier(Size controlAreaSize)
        {
            ControlAreaSize = controlAreaSize;
        }

        /// <summary>The size of the area for the control of a notification.</summary>
        public Size ControlAreaSize { get; private set; }

        public DialogResult Show<TControl>(Func<TControl> createControlFunc, Action<TControl, DialogResult> retrieveResultsAction,
            DialogResult defaultResult, int millisecondsTimeout, string description, MessageBoxIcon icon)
            where TControl : Control
        {
            lock (_serialize)
                return NotificationWindow.Show(createControlFunc, retrieveResultsAction, defaultResult, millisecondsTimeout,
                    description, icon, ControlAreaSize, ParallelNotifier.SlotLocation(ControlAreaSize, 0));
        }

        [NotNull]
        private readonly object _serialize = new object();
    } // SimpleNotifier
}
