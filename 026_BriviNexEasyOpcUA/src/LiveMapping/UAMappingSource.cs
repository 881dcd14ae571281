using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// <para>representing extensions to classes BriviNex.BaseLib.LiveMapping.MappingSource specific to OPC UA technology.</para>
    /// </summary>
    public abstract class UAMappingSource : AbstractMappingSource
    {
        /// <summary>
        /// Creates a new instance of the <see cref= "UAMappingSource"/> class.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// Endpoint descriptor.
        /// </param>
        protected UAMappingSource([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            // The constructor rejects null, so EndpointDescriptor is never null for a constructed
            // instance, and GetHashCode and Equals depend on that.
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");

            // The private setter means the descriptor cannot change after construction, which
            // keeps the hash code stable while an instance is a dictionary key.
            EndpointDescriptor = endpointDescriptor;
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">
        /// The left argument.
        /// </param>
        /// <param name="right">
        /// The right argument.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="left"/> is equal to <paramref name="right"/>; otherwise <c>false</c>.
        /// </returns>
        public static bool operator ==([CanBeNull] UAMappingSource left, [CanBeNull] UAMappingSource right)
        {
            // Object.Equals(left, right) deals with null operands before calling the virtual
            // Equals, so two nulls compare equal and a single null compares unequal.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">
        /// The left argument.
        /// </param>
        /// <param name="right">
        /// The right argument.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="left"/> is not equal to <paramref name="right"/>; otherwise <c>false</c>.
        /// </returns>
        public static bool operator !=([CanBeNull] UAMappingSource left, [CanBeNull] UAMappingSource right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// OPC-UA server (endpoint).
        /// </summary>
        /// <value>
        /// The OPC-UA server (endpoint).
        /// </value>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The OPC-UA server (endpoint) involved in the operation.")]
        [NotNull]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// Gets a hash code value for this instance of the class.
        /// </summary>
        /// <returns>
        /// Hash code of this instance.
        /// </returns>
        public override Int32 GetHashCode()
        {
            // The hash uses only the endpoint descriptor, the same value that decides equality, so
            // equal instances get equal hash codes.
            return EndpointDescriptor.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">
        /// The object to compare to this instance.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override Boolean Equals([CanBeNull] Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Comparing exact runtime types keeps instances of different derived classes unequal
            // even when their endpoints match, so equality stays symmetric.
            if (obj.GetType() != this.GetType())
                return false;
            // The cast selects the protected overload, not this override, so there is no
            // recursion.
            return Equals((UAMappingSource) obj);
        }

        /// <summary>
        /// Equality protected method.
        /// </summary>
        /// <param name="other">
        /// The other argument.
        /// </param>
        /// <returns>
        /// <c>true</c> if this instance is equal to <paramref name="other"/>; otherwise <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAMappingSource other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            if (ReferenceEquals(this, other))
                return true;
            // Equality depends only on the endpoint descriptor; a derived class that adds state
            // affecting identity has to extend both this method and GetHashCode.
            return Equals(other.EndpointDescriptor, EndpointDescriptor);
        }

        /// <summary>
        /// Gets the mappings as specific type of Mapping.
        /// </summary>
        /// <value>
        /// The mappings.
        /// </value>
        [NotNull]
        protected IEnumerable<UAMapping> Mappings
        {
            get
            {
                // Cast throws InvalidCastException during enumeration if the base collection holds
                // any item that is not a UAMapping.
                return base.Mappings.Cast<UAMapping>();
            }
        }
    }
}
