using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// The library-wide null instances (empty descriptors) of classes that have a <c>Null</c> property.
    /// </summary>
    internal static class NullValues
    {
        /// <summary>
        /// The null (empty) endpoint descriptor.
        /// </summary>
        [NotNull]
        public static EndpointDescriptor EndpointDescriptor
        {
            get { return LazyEndpointDescriptor ??= new EndpointDescriptor(); }
        }

        private static EndpointDescriptor LazyEndpointDescriptor;
    } // NullValues
} // BriviNex.BaseLib
