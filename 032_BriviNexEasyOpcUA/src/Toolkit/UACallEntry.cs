namespace BriviNex.EasyOpc.UA.Toolkit
{
    #region Using Directives

    using System; // Needed to be able to reference ArgumentException
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.InteropServices;

    using JetBrains.Annotations;

    using BriviNex.BaseLib.Diagnostics.Contracts;

    #endregion

    /// <summary>
    /// Information to be provided for an UA method call.
    /// </summary>
    [ComVisible(false)]
    public class UACallEntry
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="objectNodeDescriptor">The object node descriptor.</param>
        /// <param name="methodNodeDescriptor">The method node descriptor.</param>
        /// <param name="inputArguments">The input arguments.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UACallEntry([NotNull] UANodeDescriptor objectNodeDescriptor,
            [NotNull] UANodeDescriptor methodNodeDescriptor,
            [NotNull] object[] inputArguments)
        {
            // Each descriptor is checked in two steps: the null check comes first, and the second
            // contract only rejects a descriptor that exists but reports IsNull.
            ContractUtils.RequiresNotNull(objectNodeDescriptor, nameof(objectNodeDescriptor));
            // The null guard keeps this contract from dereferencing a null argument, so the
            // ArgumentException here is about an empty descriptor, not a missing one.
            Contract.Requires<ArgumentException>((objectNodeDescriptor == null) || !objectNodeDescriptor.IsNull);

            ContractUtils.RequiresNotNull(methodNodeDescriptor, nameof(methodNodeDescriptor));
            Contract.Requires<ArgumentException>((methodNodeDescriptor == null) || !methodNodeDescriptor.IsNull);

            // Only the array reference must be non-null; an empty array passes, and its elements
            // are not checked.
            ContractUtils.RequiresNotNull(inputArguments, nameof(inputArguments));
        }

        /// <summary>
        /// Input arguments of the method call.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public object[] InputArguments { get; private set; }

        /// <summary>
        /// Method node descriptor.
        /// </summary>
        [NotNull]
        public UANodeDescriptor MethodNodeDescriptor { get; private set; }

        /// <summary>
        /// Object node descriptor.
        /// </summary>
        [NotNull]
        public UANodeDescriptor ObjectNodeDescriptor { get; private set; }

        /// <summary>
        /// The invariants cover the same properties as the constructor preconditions, so a
        /// descriptor that reports IsNull is never valid state, even after assignment through the
        /// private setters.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(InputArguments != null);
            Contract.Invariant(MethodNodeDescriptor != null);
            // This repeats the null test before IsNull so the condition stays safe to evaluate on
            // its own.
            Contract.Invariant((MethodNodeDescriptor != null) && !MethodNodeDescriptor.IsNull);
            Contract.Invariant(ObjectNodeDescriptor != null);
            Contract.Invariant((ObjectNodeDescriptor != null) && !ObjectNodeDescriptor.IsNull);
        }
    }
}
