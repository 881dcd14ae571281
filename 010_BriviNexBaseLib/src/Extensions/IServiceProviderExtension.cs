using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// Extension methods for <see cref="IServiceProvider"/>.
    /// </summary>
    [CLSCompliant(true)]
    public static class IServiceProviderExtension
    {
        /// <summary>
        /// Gets the service of type <typeparamref name="T"/>, or <c>null</c> if the provider has none.
        /// </summary>
        [CanBeNull]
        public static T GetService<T>([NotNull] this IServiceProvider serviceProvider) where T : class
        {
            if (serviceProvider == null)
                throw new ArgumentNullException(nameof(serviceProvider));
            return serviceProvider.GetService(typeof(T)) as T;
        }
    } // IServiceProviderExtension
}
