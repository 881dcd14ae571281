using System.Diagnostics.Contracts;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Defines the contract for <see cref="T:BriviNex.BaseLib.LiveBinding.IAbstractBinding"/>.
    /// </summary>
    [ContractClassFor(typeof(IAbstractBinding))]
    internal abstract class IAbstractBindingContract : IAbstractBinding
    {
        /// <summary>
        /// Protected and abstract: this type only carries the conditions for the interface and is
        /// never created on its own.
        /// </summary>
        protected IAbstractBindingContract()
        {
        }

        #region IAbstractBinding Members

        /// <summary>Gets the <see cref="ValueTarget"/> instance that contains the information about the target of the binding.</summary>
        /// <value>The <see cref="ValueTarget"/> instance.</value>
        public ValueTarget ValueTarget
        {
            get
            {
                // Applies to every implementation, so callers may use ValueTarget without a null
                // check.
                ContractUtils.EnsuresNotNullResult<ValueTarget>();
                // Only satisfies the compiler; the contract tools use the conditions above, not
                // this value.
                return default(ValueTarget);
            }
        }

        /// <summary>Returns a human-readable description of the mapping of this binding.</summary>
        /// <returns>The description of the mapping of this binding.</returns>
        public string GetMappingDescription()
        {
            // Each description method must return a string, at least an empty one, rather than
            // null.
            ContractUtils.EnsuresNotNullResult<string>();
            // Placeholder return, as above.
            return default(string);
        }

        /// <summary>Returns a human-readable description of the source of this binding.</summary>
        /// <returns>The description of the source of this binding.</returns>
        public string GetSourceDescription()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        /// <summary>Returns a human-readable description of the target of this binding.</summary>
        /// <returns>The description of the target of this binding.</returns>
        public string GetTargetDescription()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return default(string);
        }

        #endregion IAbstractBinding Members
    }
}
