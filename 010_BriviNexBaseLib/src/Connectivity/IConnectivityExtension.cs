using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Connectivity
{
    /// <summary>
    /// Extension methods for <see cref="IConnectivity"/>.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public static class IConnectivityExtension
    {
        /// <summary>
        /// Gets the service of type <typeparamref name="T"/> from the connectivity.
        /// </summary>
        /// <returns>The service, or null if the connectivity does not provide it.</returns>
        [CanBeNull]
        public static T GetService<T>([NotNull] this IConnectivity connectivity)
            where T : class
        {
            if (connectivity == null)
                throw new ArgumentNullException("connectivity");
            return connectivity.GetService(typeof(T)) as T;
        }
    } // IConnectivityExtension
}
