using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveBinding
{
    // The constructors of BindingBag that take bindings.
    public partial class BindingBag
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindingBag"/> class with the specified bindings and no
        /// binding provider.
        /// </summary>
        public BindingBag([NotNull] params IAbstractBinding[] bindings) :
            this(null, bindings)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BindingBag"/> class with the specified binding provider
        /// and bindings.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BindingBag([CanBeNull] IBindingProvider bindingProvider, [NotNull] params IAbstractBinding[] bindings)
        {
            if (bindings == null)
                throw new ArgumentNullException("bindings");
            BindingProvider = bindingProvider;
            Bindings = bindings;
        }
    } // BindingBag
}
