using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.ObjectModel;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// The <see cref="CompositeServiceProvider"/> class represents an <see cref="IServiceProvider"/> that
    /// can compose multiple service providers together.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public class CompositeServiceProvider : IEnumerable<IServiceProvider>, IServiceProvider
    {
        /// <summary>
        /// The dictionary, the matrix and the collection of providers are meant to be changed only
        /// while holding _synchronize.
        /// </summary>
        [NotNull]
        private readonly Dictionary<Type, IInterfaceCompositor> _serviceCompositorDictionary = new Dictionary<Type, IInterfaceCompositor>();
        [NotNull]
        private readonly AssociativeMatrix<IServiceProvider, Type, object> _servicesByProviderAndType = new AssociativeMatrix<IServiceProvider, Type, object>();
        [NotNull]
        private readonly object _synchronize = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeServiceProvider"/> class.
        /// </summary>
        /// <param name="interfaceCompositorFactory">
        /// The interface compositor factory to use.
        /// </param>
        public CompositeServiceProvider([NotNull] IInterfaceCompositorFactory interfaceCompositorFactory)
        {
            ContractUtils.RequiresNotNull(interfaceCompositorFactory, "interfaceCompositorFactory");
            InterfaceCompositorFactory = interfaceCompositorFactory;
        }

        /// <summary>
        /// Gets the interface compositor factory to use.
        /// </summary>
        [NotNull]
        public IInterfaceCompositorFactory InterfaceCompositorFactory { get; private set; }

        /// <summary>
        /// Gets the composed service providers.
        /// </summary>
        [NotNull]
        public IEnumerable<IServiceProvider> ServiceProviders
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<IServiceProvider>>();
                lock (_synchronize)
                    return _servicesByProviderAndType.Rows;
            }
        }

        /// <summary>
        /// Adds a service provider.
        /// </summary>
        /// <param name="serviceProvider">The service provider to add.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Add([NotNull] IServiceProvider serviceProvider)
        {
            ContractUtils.RequiresNotNull(serviceProvider, "serviceProvider");
            lock (_synchronize)
            {
                if (!_servicesByProviderAndType.AddRow(serviceProvider))
                    return false;
                // The services already composed get the new provider's service of their type.
                foreach (KeyValuePair<Type, IInterfaceCompositor> pair in _serviceCompositorDictionary)
                {
                    object service = serviceProvider.GetService(pair.Key);
                    _servicesByProviderAndType[serviceProvider, pair.Key] = service;
                    if (service != null)
                        pair.Value.AppendService(service);
                }
                return true;
            }
        }

        /// <summary>
        /// Removes a service provider.
        /// </summary>
        /// <param name="serviceProvider">The service provider to remove.</param>
        public bool Remove([NotNull] IServiceProvider serviceProvider)
        {
            ContractUtils.RequiresNotNull(serviceProvider, "serviceProvider");
            lock (_synchronize)
            {
                if (!_servicesByProviderAndType.ContainsRow(serviceProvider))
                    return false;
                foreach (KeyValuePair<Type, IInterfaceCompositor> pair in _serviceCompositorDictionary)
                {
                    object service;
                    if (_servicesByProviderAndType.TryGetValue(serviceProvider, pair.Key, out service) && (service != null))
                        pair.Value.RemoveService(service);
                }
                _servicesByProviderAndType.RemoveRow(serviceProvider);
                return true;
            }
        }

        /// <summary>
        /// Determines whether the service provider is composed.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        public bool Contains([NotNull] IServiceProvider serviceProvider)
        {
            ContractUtils.RequiresNotNull(serviceProvider, "serviceProvider");
            lock (_synchronize)
                return _servicesByProviderAndType.ContainsRow(serviceProvider);
        }

        /// <summary>
        /// Gets the service of the specified type: the composition of the services of that type that the composed
        /// providers give, or the first of them if the type cannot be composed.
        /// </summary>
        /// <param name="serviceType">The type of the service.</param>
        /// <returns>The service, or <c>null</c> if no composed provider gives a service of the type.</returns>
        public object GetService(Type serviceType)
        {
            ContractUtils.RequiresNotNull(serviceType, "serviceType");
            lock (_synchronize)
            {
                IInterfaceCompositor compositor;
                if (_serviceCompositorDictionary.TryGetValue(serviceType, out compositor))
                    return compositor;

                List<object> services = GetTypeServiceList(serviceType);
                if (services.Count == 0)
                    return null;
                compositor = InterfaceCompositorFactory.CreateInterfaceCompositor(serviceType);
                if (compositor == null)
                    return services[0];
                services.ForEach(compositor.AppendService);
                _serviceCompositorDictionary.Add(serviceType, compositor);
                return compositor;
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<IServiceProvider> GetEnumerator()
        {
            // Enumeration goes through ServiceProviders, whose contract promises a non-null
            // sequence.
            return ServiceProviders.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator defers to the generic one so both see the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        [NotNull]
        private List<object> GetTypeServiceList([NotNull] Type serviceType)
        {
            ContractUtils.RequiresNotNull(serviceType, "serviceType");
            ContractUtils.EnsuresNotNullResult<List<object>>();
            // Each provider is asked once for each type; the answer (also a null one) is kept.
            var result = new List<object>();
            foreach (IServiceProvider serviceProvider in _servicesByProviderAndType.Rows)
            {
                object service;
                if (!_servicesByProviderAndType.TryGetValue(serviceProvider, serviceType, out service))
                {
                    service = serviceProvider.GetService(serviceType);
                    _servicesByProviderAndType[serviceProvider, serviceType] = service;
                }
                if (service != null)
                    result.Add(service);
            }
            return result;
        }
    }
}
