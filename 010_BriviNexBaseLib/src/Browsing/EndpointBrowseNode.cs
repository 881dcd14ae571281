using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Facets;

namespace BriviNex.BaseLib.Browsing
{
    /// <summary>
    /// The <see cref="EndpointBrowseNode"/> class uniquely identifies an OPC-UA endpoint.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Designable]
    [Facet("BriviNex.BaseLib.Forms.Browsing.EndpointBrowseNodeContent, BriviNex.BaseLibForms, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(IContent), "{A1DB0591-3E22-43A2-A072-2B76C04BE0C0}")]
    public class EndpointBrowseNode : IEndpointBrowseNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EndpointBrowseNode" /> class.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// Endpoint descriptor.
        /// </param>
        public EndpointBrowseNode([NotNull] EndpointDescriptor endpointDescriptor)
            : this(endpointDescriptor, null)
        {
            // Chains to the two-argument constructor with no application name.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EndpointBrowseNode" /> class.
        /// </summary>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="applicationName">Name of the application.</param>
        public EndpointBrowseNode([NotNull] EndpointDescriptor endpointDescriptor, [CanBeNull] string applicationName)
        {
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            EndpointDescriptor = endpointDescriptor;
            ApplicationName = applicationName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EndpointBrowseNode" /> class.
        /// </summary>
        /// <param name="endpointDescriptorString">
        /// The endpoint descriptor string.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public EndpointBrowseNode([NotNull] string endpointDescriptorString)
            : this(new EndpointDescriptor(endpointDescriptorString))
        {
            // The string is parsed into an EndpointDescriptor by the chained constructor.
            ContractUtils.RequiresNotNull(endpointDescriptorString, "endpointDescriptorString");
        }

        /// <summary>
        /// Gets the OPC-UA endpoint descriptor.
        /// </summary>
        [Description("Gets the OPC-UA endpoint descriptor.")]
        [NotNull]
        public EndpointDescriptor EndpointDescriptor { get; protected set; }

        /// <summary>
        /// Gets the application name.
        /// </summary>
        [Description("Gets the application name.")]
        [DefaultValue(null)]
        [CanBeNull]
        public string ApplicationName { get; protected set; }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="System.Object" /> to compare with this instance.
        /// </param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Null never equals an instance, and the same reference always does.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Types must match exactly, so an instance never equals an instance of a derived
            // class, keeping equality symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((EndpointBrowseNode) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines the descriptor hash with the application name hash; a null name contributes
            // 0, so for a null name the result is just the descriptor hash.
            return EndpointDescriptor.GetHashCode() ^ (ApplicationName == null ? 0 : ApplicationName.GetHashCode());
        }

        /// <summary>
        /// Provides a string representation.
        /// </summary>
        /// <returns>
        /// The string representation.
        /// </returns>
        public override string ToString()
        {
            // ReSharper disable once BaseObjectToString
            return EndpointDescriptor.ToString();
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="left">
        /// The first object to compare.
        /// </param>
        /// <param name="right">
        /// The second object to compare.
        /// </param>
        /// <returns>
        /// <c>true</c> if the objects are equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==([CanBeNull] EndpointBrowseNode left, [CanBeNull] EndpointBrowseNode right)
        {
            // Goes through object.Equals, which handles either side being null before calling the
            // override.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified objects are not equal.
        /// </summary>
        /// <param name="left">
        /// The first object to compare.
        /// </param>
        /// <param name="right">
        /// The second object to compare.
        /// </param>
        /// <returns>
        /// <c>true</c> if the objects are not equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=([CanBeNull] EndpointBrowseNode left, [CanBeNull] EndpointBrowseNode right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="EndpointBrowseNode" /> is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="EndpointBrowseNode" /> to compare with this instance.
        /// </param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="EndpointBrowseNode" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] EndpointBrowseNode other)
        {
            // Only reached from Equals(object) after null and type checks, so other is never null
            // there.
            ContractUtils.RequiresNotNull(other, "other");
            return (EndpointDescriptor == other.EndpointDescriptor) && (ApplicationName == other.ApplicationName);
        }

        // ReSharper disable once UnusedMember.Global
        // ReSharper disable once UnusedMember.Local
        protected bool ShouldSerializeEndpointDescriptor()
        {
            // Used by designer serialization; a null descriptor is not written out.
            return !EndpointDescriptor.IsNull;
        }

        [UsedImplicitly]
        [System.Diagnostics.Contracts.ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // ToString and GetHashCode dereference EndpointDescriptor without a check, so it must
            // never be null.
            System.Diagnostics.Contracts.Contract.Invariant(EndpointDescriptor != null);
        }
    }
}
