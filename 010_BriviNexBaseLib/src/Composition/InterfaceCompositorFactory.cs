using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Composition
{
    /// <summary>
    /// Creates the compositor that an interface names by its <see cref="InterfaceCompositorAttribute"/>.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public class InterfaceCompositorFactory : IInterfaceCompositorFactory
    {
        /// <summary>
        /// Gets the shared instance of the factory.
        /// </summary>
        [NotNull]
        public static InterfaceCompositorFactory Instance { get; } = new InterfaceCompositorFactory();

        /// <summary>
        /// Creates a compositor for the specified interface type.
        /// </summary>
        /// <returns>The new compositor, or <c>null</c> if the interface names no compositor.</returns>
        public IInterfaceCompositor CreateInterfaceCompositor(Type interfaceType)
        {
            if (interfaceType == null)
                throw new ArgumentNullException("interfaceType");

            var attribute = (InterfaceCompositorAttribute)Attribute.GetCustomAttribute(
                interfaceType, typeof(InterfaceCompositorAttribute), false);
            if (attribute == null)
                return null;
            return (IInterfaceCompositor)Activator.CreateInstance(attribute.CompositorType);
        }
    } // InterfaceCompositorFactory
}
