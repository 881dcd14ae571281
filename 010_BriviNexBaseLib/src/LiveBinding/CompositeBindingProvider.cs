using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Composite binding provider.
    /// </summary>
    [ComVisible(false)]
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class CompositeBindingProvider : IBindingProvider, IEnumerable<IBindingProvider>, System.Collections.IEnumerable
    {
        // ------------------------------------------------------------------------
        #region Fields

        [NotNull]
        private readonly Dictionary<Type, IBindingProvider> _bindingProviderDictionary = new Dictionary<Type, IBindingProvider>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _online;

        #endregion

        // ------------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Indicates whether the binding provider is online.
        /// </summary>
        public bool Online
        {
            get { return _online; }
            set
            {
                // The state is passed on to every composed provider.
                _online = value;
                foreach (IBindingProvider bindingProvider in this)
                    bindingProvider.Online = value;
            }
        }

        #endregion

        // ------------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Adds a binding provider to this composite.
        /// </summary>
        /// <param name="bindingProvider">The binding provider.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Add([NotNull] IBindingProvider bindingProvider)
        {
            // A null provider breaks this precondition with an ArgumentNullException.
            ContractUtils.RequiresNotNull(bindingProvider, "bindingProvider");
            // The provider handles the binding types it supports; a later provider takes over a type.
            foreach (Type bindingType in bindingProvider.GetBindingTypes())
                _bindingProviderDictionary[bindingType] = bindingProvider;
        }

        /// <summary>
        /// Binds the passed binding to the target.
        /// </summary>
        /// <param name="binding">The binding.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Bind([NotNull] IAbstractBinding binding)
        {
            // The provider is looked up by the binding's runtime type, not by a declared base
            // type. A null binding throws NullReferenceException here, because there is no
            // contract check first.
            Type bindingType = binding.GetType();
            IBindingProvider provider = GetBindingProvider(bindingType);
            // Binding goes to the provider that handles this binding type; the composite itself
            // keeps no bound state.
            provider.Bind(binding);
        }

        /// <summary>
        /// Creates a new instance of a binding of a specified type.
        /// </summary>
        /// <param name="bindingType">Type of the binding.</param>
        /// <returns>
        /// The instance of the binding.
        /// </returns>
        [NotNull]
        public IAbstractBinding CreateBinding([NotNull] Type bindingType)
        {
            // Creation is forwarded to the provider for the requested type, which decides how the
            // instance is built.
            IBindingProvider provider = GetBindingProvider(bindingType);
            return provider.CreateBinding(bindingType);
        }

        /// <summary>
        /// Gets an enumerable collection of binding types supported by the active provider(s).
        /// </summary>
        /// <returns>
        /// An enumerable collection of binding types supported by the active provider(s).
        /// </returns>
        [NotNull]
        public IEnumerable<Type> GetBindingTypes()
        {
            // Ask composite methods for the types supported
            return _bindingProviderDictionary.Keys;
        }

        /// <summary>
        /// Returns the binding provider handling a specified binding type.
        /// </summary>
        /// <param name="bindingType">Type of the binding.</param>
        /// <returns>
        /// The binding provider handling a specified binding type.
        /// </returns>
        [NotNull]
        public IBindingProvider GetBindingProvider([NotNull] Type bindingType)
        {
            ContractUtils.RequiresNotNull(bindingType, "bindingType");
            // Postcondition: callers may use the returned provider without a null check.
            ContractUtils.EnsuresNotNullResult<IBindingProvider>();
            IBindingProvider bindingProvider;
            if (!_bindingProviderDictionary.TryGetValue(bindingType, out bindingProvider))
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    "No binding provider supports bindings of type \"{0}\".", bindingType), "bindingType");
            return bindingProvider;
        }

        /// <summary>
        /// Determines whether the specified binding is already bound.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <returns>
        /// 	<c>true</c> if the specified binding is bound; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool IsBound(IAbstractBinding binding)
        {
            // Dispatch by runtime type, as in Bind; a null binding throws at GetType.
            Type bindingType = binding.GetType();
            IBindingProvider provider = GetBindingProvider(bindingType);
            return provider.IsBound(binding);
        }

        /// <summary>
        /// Removes a binding provider from this composite.
        /// </summary>
        /// <param name="bindingProvider">The binding provider.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Remove([NotNull] IBindingProvider bindingProvider)
        {
            // A null provider breaks this precondition with an ArgumentNullException.
            ContractUtils.RequiresNotNull(bindingProvider, "bindingProvider");
            foreach (Type bindingType in _bindingProviderDictionary
                .Where(pair => ReferenceEquals(pair.Value, bindingProvider)).Select(pair => pair.Key).ToList())
                _bindingProviderDictionary.Remove(bindingType);
        }

        /// <summary>
        /// Unbinds the passed binding from the target.
        /// </summary>
        /// <param name="binding">The binding.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void Unbind([NotNull] IAbstractBinding binding)
        {
            // Unbinding must reach the same provider that bound the binding, which holds as long
            // as the type-to-provider mapping has not changed in between.
            Type bindingType = binding.GetType();
            IBindingProvider provider = GetBindingProvider(bindingType);
            provider.Unbind(binding);
        }

        #endregion

        // ------------------------------------------------------------------------
        #region IEnumerable<IBindingProvider> Members

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"></see> that can be used to iterate through the collection.
        /// </returns>
        [NotNull]
        public IEnumerator<IBindingProvider> GetEnumerator()
        {
            // Enumerate unique values
            return _bindingProviderDictionary.Values.Distinct().GetEnumerator();
        }

        #endregion

        // ------------------------------------------------------------------------
        #region IEnumerable Members

        [NotNull]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Delegates to the generic enumerator, so both ways of enumerating yield the same
            // de-duplicated providers. A provider registered for several binding types, for
            // example A and B, appears once.
            return GetEnumerator();
        }

        #endregion
    }
}
