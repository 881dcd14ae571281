using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Helpers for raising events.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class EventUtilities
    {
        /// <summary>
        /// Invokes the event handler, if there is one.
        /// </summary>
        public static void InvokeIfNotNull<TEventArgs>([CanBeNull] EventHandler<TEventArgs> eventHandler,
            [CanBeNull] object sender, [NotNull] TEventArgs e)
            where TEventArgs : EventArgs
        {
            if (eventHandler != null)
                eventHandler(sender, e);
        }
    } // EventUtilities
}
