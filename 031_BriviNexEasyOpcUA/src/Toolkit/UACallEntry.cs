using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Describes a call entry in <see cref="UAClientMonitoringEventArgs.CallEntries"/>.
    /// </summary>
    [ComVisible(false)]
    public class UACallEntry
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UACallEntry(
            [NotNull] UANodeDescriptor objectNodeDescriptor, [NotNull] UANodeDescriptor methodNodeDescriptor,
            [NotNull] object[] inputArguments)
        {
            // Both node descriptors must be non-null and must not be null descriptors as reported
            // by IsNull.
            Contract.Requires<ArgumentNullException>(objectNodeDescriptor != null, "objectNodeDescriptor");
            // The null test in front lets this check be evaluated safely even if the previous one
            // does not stop execution.
            Contract.Requires<ArgumentException>((objectNodeDescriptor == null) || !objectNodeDescriptor.IsNull);
            Contract.Requires<ArgumentNullException>(methodNodeDescriptor != null, "methodNodeDescriptor");
            Contract.Requires<ArgumentException>((methodNodeDescriptor == null) || !methodNodeDescriptor.IsNull);
            // The array may be empty, but not null.
            Contract.Requires<ArgumentNullException>(inputArguments != null, "inputArguments");

            ObjectNodeDescriptor = objectNodeDescriptor;
            MethodNodeDescriptor = methodNodeDescriptor;
            // The array given by the caller is stored as is, so later changes to it are visible
            // through InputArguments.
            InputArguments = inputArguments;
        }

        /// <summary>
        /// Contains the input arguments for the method call.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public object[] InputArguments { get; private set; }

        /// <summary>
        /// Node descriptor of an UA method node.
        /// </summary>
        [NotNull]
        public UANodeDescriptor MethodNodeDescriptor { get; private set; }

        /// <summary>
        /// Node descriptor of the object node.
        /// </summary>
        [NotNull]
        public UANodeDescriptor ObjectNodeDescriptor { get; private set; }
    }
}
