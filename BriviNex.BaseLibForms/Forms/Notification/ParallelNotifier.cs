using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Shows notifications at the same time, stacked upwards from the bottom right corner of the screen.
    /// </summary>
    public class ParallelNotifier : INotifier, IDisposable
    {
        /// <summary>
        /// Initializes the notifier for controls of the given size.
        /// </summary>
        public ParallelNotifier(Size controlAreaSize)
        {
            ControlAreaSize = controlAreaSize;
        }

        /// <summary>The size of the area for the control of a notification.</summary>
        public Size ControlAreaSize { get; private set; }

        public DialogResult Show<TControl>(Func<TControl> createControlFunc, Action<TControl, DialogResult> retrieveResultsAction,
            DialogResult defaultResult, int millisecondsTimeout, string description, MessageBoxIcon icon)
            where TControl : Control
        {
            int slot;
            lock (_usedSlots)
            {
                if (_disposed)
                    throw new ObjectDisposedException(nameof(ParallelNotifier));
                slot = 0;
                while (_usedSlots.Contains(slot))
                    slot++;
                _usedSlots.Add(slot);
            }
            try
            {
                return NotificationWindow.Show(createControlFunc, retrieveResultsAction, defaultResult, millisecondsTimeout,
                    description, icon, ControlAreaSize, SlotLocation(ControlAreaSize, slot));
            }
            finally
            {
                lock (_usedSlots)
                    _usedSlots.Remove(slot);
            }
        }

        /// <summary>
        /// Makes the notifier refuse further notifications.
        /// </summary>
        public void Dispose()
        {
            lock (_usedSlots)
                _disposed = true;
        }

        /// <summary>
        /// The location of the window for the slot'th notification, counted upwards from the bottom right corner of
        /// the working area of the screen.
        /// </summary>
        internal static Point SlotLocation(Size controlAreaSize, int slot)
        {
            Rectangle workingArea = Screen.PrimaryScreen?.WorkingArea ?? new Rectangle(0, 0, 1024, 768);
            // Room for the window frame and caption around the control area.
            int width = controlAreaSize.Width + 16;
            int height = controlAreaSize.Height + 32;
            int row = slot % Math.Max(workingArea.Height / height, 1);
            int column = slot / Math.Max(workingArea.Height / height, 1);
            return new Point(workingArea.Right - (column + 1) * width, workingArea.Bottom - (row + 1) * height);
        }

        [NotNull]
        private readonly HashSet<int> _usedSlots = new HashSet<int>();

        private bool _disposed;
    } // ParallelNotifier
}
