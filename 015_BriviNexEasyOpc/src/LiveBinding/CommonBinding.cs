/*
 * Base binding for data items, built on MappingBinding, with its server connection state kept in
 * the partial parts. All constructors are protected, so only derived bindings create instances.
 * The copy constructor duplicates the source's server families and makes its own descriptor copy.
 * Two constructors pass their argument to the base unchanged or set no descriptor of their own.
 * The last one assigns the given descriptor as it is.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveBinding;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.LiveMapping;

namespace BriviNex.EasyOpc.LiveBinding
{
    /// <summary>
    /// Common for data items.
    /// </summary>
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class CommonBinding : MappingBinding
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonBinding()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="binding"> The other data binding object to create this data binding object from. </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected CommonBinding([NotNull] CommonBinding binding)
            : base(binding)
        {
            Contract.Requires<ArgumentNullException>(binding != null);
            // ServerFamilies is a plain property value and is simply carried over.
            ServerFamilies = binding.ServerFamilies;
            // A new descriptor is made rather than sharing the source's instance. Edits to one
            // binding's descriptor therefore do not raise PropertyChanged on the other, since each
            // setter subscribes only to its own object.
            ServerDescriptor = new ServerDescriptor(binding.ServerDescriptor);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container"> The container of this data binding object. </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected CommonBinding([NotNull] IContainer container)
            : base(container)
        {
            // This constructor only passes the container to the base and sets no descriptor
            // itself.
            Contract.Requires<ArgumentNullException>(container != null);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected CommonBinding([NotNull] ServerDescriptor serverDescriptor)
        {
            Contract.Requires<ArgumentNullException>(serverDescriptor != null);
            // The caller's instance is assigned without copying. Changes the caller makes to it
            // later will raise this binding's PropertyChanged.
            ServerDescriptor = serverDescriptor;
        }
    }
}
