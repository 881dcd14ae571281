using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Composition
{
    /// <summary>
    /// Names the class that composes several implementations of the interface it is applied to into one
    /// implementation. The class must implement <see cref="IInterfaceCompositor"/> and the interface, and have a
    /// public parameterless constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, Inherited = false)]
    [CLSCompliant(true), ComVisible(false)]
    public sealed class InterfaceCompositorAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceCompositorAttribute"/> class.
        /// </summary>
        public InterfaceCompositorAttribute([NotNull] Type compositorType)
        {
            if (compositorType == null)
                throw new ArgumentNullException("compositorType");
            CompositorType = compositorType;
        }

        /// <summary>
        /// Gets the type of the compositor.
        /// </summary>
        [NotNull]
        public Type CompositorType { get; private set; }
    } // InterfaceCompositorAttribute
}
