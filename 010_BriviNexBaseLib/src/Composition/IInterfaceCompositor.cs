using System;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Composition
{
    /// <summary>
    /// An object that implements an interface by composing several implementations (services) of it.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public interface IInterfaceCompositor
    {
        /// <summary>
        /// Appends a service to the composition.
        /// </summary>
        void AppendService([NotNull] object service);

        /// <summary>
        /// Removes a service from the composition.
        /// </summary>
        /// <returns><c>true</c> if the service was in the composition; otherwise <c>false</c>.</returns>
        bool RemoveService([NotNull] object service);
    } // IInterfaceCompositor

    /// <summary>
    /// Creates interface compositors.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public interface IInterfaceCompositorFactory
    {
        /// <summary>
        /// Creates a compositor for the specified interface type.
        /// </summary>
        /// <returns>The new compositor, or <c>null</c> if the interface cannot be composed.</returns>
        [CanBeNull]
        IInterfaceCompositor CreateInterfaceCompositor([NotNull] Type interfaceType);
    } // IInterfaceCompositorFactory
}
