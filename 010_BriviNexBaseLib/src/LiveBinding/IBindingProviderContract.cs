using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Defines the contract for <see cref="T:BriviNex.BaseLib.LiveBinding.IBindingProvider"/>.
    /// </summary>
    [ContractClassFor(typeof(IBindingProvider))]
    internal abstract class IBindingProviderContract : IBindingProvider
    {
        /// <summary>
        /// Protected and abstract: the class only holds the conditions that every binding provider
        /// must meet.
        /// </summary>
        protected IBindingProviderContract()
        {
        }

        #region IBindingProvider Members

        /// <summary>Gets or sets a value indicating whether the binding mechanism is connected to the target (value)
        /// and source (controller).
        /// </summary>
        public abstract bool Online { get; set; }


        /// <summary>
        /// Binds the specified binding, using this binding provider's binding mechanism.
        /// </summary>
        /// <param name="binding">The binding to connect.</param>
        public void Bind(IAbstractBinding binding)
        {
            // A null binding fails this precondition on entry to every implementation, before any
            // binding work starts.
            ContractUtils.RequiresNotNull(binding, "binding");
        }

        /// <summary>
        /// Creates a binding of the specified type that is suitable to be used with
        /// the binding mechanism of this binding provider.
        /// </summary>
        /// <param name="bindingType">
        /// The type of the binding (derived from <see cref="T:BriviNex.BaseLib.LiveBinding.IAbstractBinding"/>) to be used.
        /// </param>
        /// <returns>
        /// The newly created instance of <see cref="T:BriviNex.BaseLib.LiveBinding.IAbstractBinding"/>.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// <para><i>bindingType</i> is <b>null</b>.</para>
        /// </exception>
        public IAbstractBinding CreateBinding(Type bindingType)
        {
            // A binding type is always required; which types are accepted is left to each
            // provider.
            ContractUtils.RequiresNotNull(bindingType, "bindingType");
            // A provider must hand back a binding object, so an unsuitable type has to be reported
            // by throwing, not by returning null.
            ContractUtils.EnsuresNotNullResult<IAbstractBinding>();
            return default(IAbstractBinding);
        }

        /// <summary>
        /// Gets the types of the bindings the provider supports.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Type> GetBindingTypes()
        {
            // The sequence may be empty, but never null.
            ContractUtils.EnsuresNotNullResult<System.Collections.Generic.IEnumerable<Type>>();
            return default(System.Collections.Generic.IEnumerable<Type>);
        }

        /// <summary>
        /// Returns a value that indicates whether the specified <see cref="T:BriviNex.BaseLib.LiveBinding.IAbstractBinding"/>
        /// is bound.
        /// </summary>
        /// <param name="binding">The binding to check.</param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="T:BriviNex.BaseLib.LiveBinding.IAbstractBinding"/> is bound;
        /// <b>false</b> otherwise.
        /// </returns>
        public bool IsBound(IAbstractBinding binding)
        {
            // A null binding is a precondition failure here, not a false answer.
            ContractUtils.RequiresNotNull(binding, "binding");
            return default(bool);
        }

        /// <summary>
        /// Unbinds the specified binding, using this binding provider's binding mechanism.
        /// </summary>
        /// <param name="binding">The binding to disconnect.</param>
        public void Unbind(IAbstractBinding binding)
        {
            // Same null rule as Bind, so unbinding null fails instead of being ignored.
            ContractUtils.RequiresNotNull(binding, "binding");
        }

        #endregion IBindingProvider Members
    }
}
