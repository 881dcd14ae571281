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
                IEnumerable<IServiceProvider> result = null;
                return result;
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
            bool result = false;
            return result;
        }

        /// <summary>
        /// Removes a service provider.
        /// </summary>
        /// <param name="serviceProvider">The service provider to remove.</param>
        public bool Remove([NotNull] IServiceProvider serviceProvider)
        {
            ContractUtils.RequiresNotNull(serviceProvider, "serviceProvider");
            bool result = false;
            return result;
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
            List<object> result = null;
            return result;
        }
    }
}
