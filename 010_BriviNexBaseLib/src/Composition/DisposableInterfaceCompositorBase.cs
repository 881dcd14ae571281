using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Composition
{
    /// <summary>
    /// A base class for disposable compositors of the <typeparamref name="TInterface"/> interface. The composed
    /// services are kept in the order they were appended; they are not owned, so disposing the compositor only
    /// removes them from the composition.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    public abstract class DisposableInterfaceCompositorBase<TInterface> : IInterfaceCompositor, IDisposable
    {
        [NotNull]
        private readonly List<TInterface> _interfaces = new List<TInterface>();

        [NotNull]
        private readonly object _synchronize = new object();

        /// <summary>
        /// Gets the composed services (a snapshot), in the order they were appended.
        /// </summary>
        [NotNull]
        public IEnumerable<TInterface> Interfaces
        {
            get
            {
                lock (_synchronize)
                    return _interfaces.ToArray();
            }
        }

        /// <summary>
        /// Gets the only composed service when there is exactly one; otherwise the default value.
        /// </summary>
        [CanBeNull]
        public TInterface SingleInterface
        {
            get
            {
                lock (_synchronize)
                    return (_interfaces.Count == 1) ? _interfaces[0] : default(TInterface);
            }
        }

        /// <summary>
        /// Appends a service to the composition.
        /// </summary>
        public void AppendService([NotNull] TInterface service)
        {
            if (service == null)
                throw new ArgumentNullException("service");
            lock (_synchronize)
            {
                _interfaces.Add(service);
                AfterAdd(service);
            }
        }

        /// <summary>
        /// Removes a service from the composition.
        /// </summary>
        /// <returns><c>true</c> if the service was in the composition; otherwise <c>false</c>.</returns>
        public bool RemoveService([NotNull] TInterface service)
        {
            if (service == null)
                throw new ArgumentNullException("service");
            lock (_synchronize)
            {
                if (!_interfaces.Contains(service))
                    return false;
                BeforeRemove(service);
                _interfaces.Remove(service);
                return true;
            }
        }

        /// <summary>
        /// Removes all services from the composition.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes all services from the composition when <paramref name="disposing"/> is <c>true</c>.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            foreach (TInterface service in Interfaces)
                RemoveService(service);
        }

        /// <summary>
        /// Called after a service is appended.
        /// </summary>
        protected virtual void AfterAdd([NotNull] TInterface service)
        {
        }

        /// <summary>
        /// Called before a service is removed.
        /// </summary>
        protected virtual void BeforeRemove([NotNull] TInterface service)
        {
        }

        void IInterfaceCompositor.AppendService(object service)
        {
            AppendService((TInterface)service);
        }

        bool IInterfaceCompositor.RemoveService(object service)
        {
            return RemoveService((TInterface)service);
        }
    } // DisposableInterfaceCompositorBase
}
