using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;

using BriviNex.EasyOpc;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A source of OPC data used in the purposes of mapping to .NET members of .NET objects.
    /// </summary>
    /// <remarks>
    /// This class is a base for more specific mapping source object types. It can be used when defining low-level type and
    /// member mapping to OPC. Users are strongly encouraged to use more specific derived classes instead, if
    /// possible.
    /// </remarks>
    public abstract class UAMappingSource : AbstractMappingSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAMappingSource" /> class with specified OPC endpoint.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// The <see cref="EasyOpc.UA.UAEndpointDescriptor" /> identifying the endpoint.
        /// </param>
        protected UAMappingSource([NotNull] UAEndpointDescriptor endpointDescriptor)
        {
            // The check must come before the assignment because the object invariant requires
            // EndpointDescriptor to be non-null.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            EndpointDescriptor = endpointDescriptor;
        }

        /// <summary>
        /// Determines whether both instances of <see cref="UAMappingSource" /> are identical.
        /// </summary>
        /// <param name="left">
        /// The first <see cref="UAMappingSource" />, or <c>null</c>.
        /// </param>
        /// <param name="right">
        /// The second <see cref="UAMappingSource" />, or <c>null</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if the objects are the same object, or both are <c>null</c>, or both have identical content;
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==([CanBeNull] UAMappingSource left, [CanBeNull] UAMappingSource right)
        {
            // Object.Equals handles null on either side and then calls the virtual Equals, so
            // derived classes with more state compare correctly through this operator.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether two instances of <see cref="UAMappingSource" /> are not identical.
        /// </summary>
        /// <param name="left">
        /// The first <see cref="UAMappingSource" />, or <c>null</c>.
        /// </param>
        /// <param name="right">
        /// The second <see cref="UAMappingSource" />, or <c>null</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if the objects are not the same object, or exactly one is <c>null</c>, or they have non-identical
        /// content; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=([CanBeNull] UAMappingSource left, [CanBeNull] UAMappingSource right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// The OPC-UA server (endpoint) involved in the operation.
        /// </summary>
        /// <remarks>
        /// In all operations related to this instance of <see cref="UAMappingSource" />, the .NET Framework OPC UA
        /// component will use this endpoint (whose concrete connection to the OPC-UA server depends
        /// on the endpoint descriptor).
        /// </remarks>
        [NotNull, Description("The OPC-UA server (endpoint) involved in the operation.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public UAEndpointDescriptor EndpointDescriptor
        {
            get;
            private set;
        }

        /// <summary>
        /// Determines whether this instance is equal to the specified <see cref="UAMappingSource" />.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="UAMappingSource" /> to compare with this instance.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UAMappingSource" /> is equal to this instance; otherwise,
        /// <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Derived classes that override Equals do not reach this body, so this check applies
            // only to classes that keep it.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact type match rather than "is", so a base-type instance never equals a derived
            // instance with the same endpoint, which keeps equality symmetric.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            // The cast picks the protected overload; without it this call would recurse into
            // itself.
            return Equals((UAMappingSource) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyFieldInGetHashCode
            return EndpointDescriptor.GetHashCode();
        }

        /// <summary>
        /// Gets an enumeration of bindings that are associated with this mapping source.
        /// </summary>
        [NotNull]
        protected IEnumerable<UAMapping> Mappings
        {
            get
            {
                ContractUtils.EnsuresNotNullResult();

                // Assumes every binding on this source is a UAMapping; an IEnumerable of an
                // unrelated element type makes this cast throw.
                return (IEnumerable<UAMapping>) Bindings;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="UAMappingSource" /> is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="UAMappingSource" /> to compare with this instance.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UAMappingSource" /> is equal to this instance; otherwise,
        /// <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAMappingSource other)
        {
            // Only the endpoint is compared, so derived sources must compare their own state in
            // their own overloads.
            ContractUtils.RequiresNotNull(other, "other");

            // Easy comparisons first, slower later
            return
                Equals(other.EndpointDescriptor, EndpointDescriptor);
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        // ReSharper disable once UnusedMember.Local
        private void ObjectInvariant()
        {
            System.Diagnostics.Contracts.Contract.Invariant(EndpointDescriptor != null);
        }
    }
}
