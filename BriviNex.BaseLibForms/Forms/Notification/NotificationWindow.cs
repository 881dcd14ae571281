using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Shows one notification on a thread of its own (a user-interface thread), and waits for it to close.
    /// </summary>
    internal static class NotificationWindow
    {
        public static DialogResult Show<TControl>([NotNull] Func<TControl> createControlFunc,
            [NotNull] Action<TControl, DialogResult> retrieveResultsAction, DialogResult defaultResult,
            int millisecondsTimeout, [NotNull] string description, MessageBoxIcon icon, Size controlAreaSize, Point location)
            where TControl : Control
        {
            DialogResult result = defaultResult;
            Exception exception = null;
            var thread = new Thread(() =>
            {
                try
                {
                    result = ShowOnThisThread(createControlFunc, retrieveResultsAction, defaultResult,
                        millisecondsTimeout, description, icon, controlAreaSize, location);
                }
                catch (Exception e)
                {
                    exception = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            thread.Join();
            if (exception != null)
                throw new InvalidOperationException("The notification could not be shown.", exception);
            return result;
        }

        private static DialogResult ShowOnThisThread<TControl>([NotNull] Func<TControl> createControlFunc,
            [NotNull] Action<TControl, DialogResult> retrieveResultsAction, DialogResult defaultResult,
            int millisecondsTimeout, [NotNull] string description, MessageBoxIcon icon, Size controlAreaSize, Point location)
            where TControl : Control
        {
            TControl control = createControlFunc();
            using (var form = new Form())
            using (var timer = new System.Windows.Forms.Timer())
            {
                form.Text = description;
                form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = location;
                form.ShowInTaskbar = false;
                form.TopMost = true;
                form.ClientSize = controlAreaSize;
                form.Icon = IconOf(icon);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);

                bool timedOut = false;
                if (millisecondsTimeout != Timeout.Infinite)
                {
                    timer.Interval = Math.Max(millisecondsTimeout, 1);
                    timer.Tick += (sender, e) =>
                    {
                        timer.Stop();
                        timedOut = true;
                        form.Close();
                    };
                    timer.Start();
                }

                DialogResult dialogResult = form.ShowDialog();
                DialogResult result = (timedOut || dialogResult == DialogResult.Cancel && !HasCancelAnswer(control))
                    ? defaultResult
                    : dialogResult;
                retrieveResultsAction(control, result);
                return result;
            }
        }

        // A form closed with its close box gives Cancel; that is an answer only if the control offers Cancel.
        private static bool HasCancelAnswer([NotNull] Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is IButtonControl button && button.DialogResult == DialogResult.Cancel)
                    return true;
                if (HasCancelAnswer(child))
                    return true;
            }
            return false;
        }

        [CanBeNull]
        private static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    } // NotificationWindow
}
