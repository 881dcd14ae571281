using System;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms
{
    /// <summary>
    /// Shows notifications to the user: small windows with a control in them, which close when the user answers
    /// or when their time runs out.
    /// </summary>
    public interface INotifier
    {
        /// <summary>
        /// Shows a notification and waits for it to close.
        /// </summary>
        /// <param name="createControlFunc">Makes the control shown in the notification (its buttons set the result).</param>
        /// <param name="retrieveResultsAction">Called with the control and the result, after the notification closes.</param>
        /// <param name="defaultResult">The result when the time runs out or the user closes the window.</param>
        /// <param name="millisecondsTimeout">How long the notification stays; <see cref="System.Threading.Timeout.Infinite"/> for ever.</param>
        /// <param name="description">The caption of the notification.</param>
        /// <param name="icon">The icon of the notification.</param>
        DialogResult Show<TControl>([NotNull] Func<TControl> createControlFunc,
            [NotNull] Action<TControl, DialogResult> retrieveResultsAction, DialogResult defaultResult,
            int millisecondsTimeout, [NotNull] string description, MessageBoxIcon icon)
            where TControl : Control;
    } // INotifier
}
