using System.Threading;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Threading.Utilities
{
    /// <summary>
    /// Waiting for wait handles.
    /// </summary>
    public static class WaitHandleUtilities
    {
        /// <summary>
        /// Waits until all the handles are signaled, one after another, so that it also works on STA threads and for
        /// any number of handles (which <see cref="WaitHandle.WaitAll(WaitHandle[])"/> does not).
        /// </summary>
        public static bool WaitAllBetter([NotNull, ItemNotNull] WaitHandle[] waitHandles)
        {
            bool result = true;
            foreach (WaitHandle waitHandle in waitHandles)
                result &= waitHandle.WaitOne();
            return result;
        }
    } // WaitHandleUtilities
}
