using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;

using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.OperationModel;

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// A source of OPC data used in the purposes of mapping to .NET members of .NET objects.
    /// </summary>
    /// <remarks>
    /// This class is a base for more specific mapping source object types. It can be used when defining low-level type and
    /// member mapping to OPC-UA data. Users are strongly encouraged to use more specific derived classes instead, if
    /// possible.
    /// </remarks>
    public class UAClientDataMappingSource : UAMappingSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMappingSource" /> class with specified OPC-UA
        /// endpoint and node descriptor.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// The <see cref="EasyOpc.UA.UAEndpointDescriptor" /> identifying the endpoint.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The <see cref="EasyOpc.UA.UANodeDescriptor" /> identifying the node.
        /// </param>
        /// <param name="attributeId">
        /// Identifies the attribute of the node to read. This is of type <see cref="UAAttributeId" />.
        ///  </param>
        /// <param name="indexRangeList">
        /// List of index ranges for individual array dimensions.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAClientDataMappingSource([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList)
            : this(endpointDescriptor, nodeDescriptor, attributeId, indexRangeList, null, null, null)
        {
            // Repeated after chaining so the public constructor states its own preconditions;
            // monitoring, subscription and read parameters are null here.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(indexRangeList, "indexRangeList");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMappingSource" /> class with specified OPC-UA
        /// endpoint, node descriptor and subscription parameters.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// The <see cref="EasyOpc.UA.UAEndpointDescriptor" /> identifying the endpoint.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The <see cref="EasyOpc.UA.UANodeDescriptor" /> identifying the node.
        /// </param>
        /// <param name="attributeId">
        /// Identifies the attribute of the node to read. This is of type <see cref="UAAttributeId" />.
        ///  </param>
        /// <param name="indexRangeList">
        /// List of index ranges for individual array dimensions.
        /// </param>
        /// <param name="monitoringParameters">
        /// The <see cref="UAMonitoringParameters" /> used when this instance of
        /// <see cref="UAClientDataMappingSource" /> is subscribed (a wrapper for sampling rate and data change filter)
        /// </param>
        /// <param name="subscriptionParameters">
        /// The <see cref="UASubscriptionParameters" /> used when this instance of
        /// <see cref="UAClientDataMappingSource" /> is subscribed (a wrapper for priority and update rate).
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAClientDataMappingSource([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList,
            [CanBeNull] UAMonitoringParameters monitoringParameters,
            [CanBeNull] UASubscriptionParameters subscriptionParameters)
            : this(endpointDescriptor, nodeDescriptor, attributeId, indexRangeList, monitoringParameters,
                subscriptionParameters, null)
        {
            // Monitoring and subscription parameters may be null; only read parameters are fixed
            // at null by this overload.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(indexRangeList, "indexRangeList");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMappingSource" /> class.
        /// for a read-only access with specified read parameters.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// The <see cref="EasyOpc.UA.UAEndpointDescriptor" /> identifying the endpoint.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The <see cref="EasyOpc.UA.UANodeDescriptor" /> identifying the node.
        /// </param>
        /// <param name="attributeId">
        /// Identifies the attribute of the node to read. This is of type <see cref="UAAttributeId" />.
        ///  </param>
        /// <param name="indexRangeList">
        /// List of index ranges for individual array dimensions.
        /// </param>
        /// <param name="readParameters">
        /// The <see cref="UAReadParameters" /> used when this instance of
        /// <see cref="UAClientDataMappingSource" /> is read (a wrapper for maximum age).
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAClientDataMappingSource([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList, [NotNull] UAReadParameters readParameters)
            : this(endpointDescriptor, nodeDescriptor, attributeId, indexRangeList, null, null, readParameters)
        {
            // Unlike the chained constructor, this overload rejects null read parameters.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(readParameters, "readParameters");
            ContractUtils.RequiresNotNull(indexRangeList, "indexRangeList");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientDataMappingSource" /> class with specified OPC-UA
        /// endpoint, node descriptor and subscription parameters.
        /// </summary>
        /// <param name="endpointDescriptor">
        /// The <see cref="EasyOpc.UA.UAEndpointDescriptor" /> identifying the endpoint.
        /// </param>
        /// <param name="nodeDescriptor">
        /// The <see cref="EasyOpc.UA.UANodeDescriptor" /> identifying the node.
        /// </param>
        /// <param name="attributeId">
        /// Identifies the attribute of the node to read. This is of type <see cref="UAAttributeId" />.
        ///  </param>
        /// <param name="indexRangeList">
        /// List of index ranges for individual array dimensions.
        /// </param>
        /// <param name="monitoringParameters">
        /// The <see cref="UAMonitoringParameters" /> used when this instance of
        /// <see cref="UAClientDataMappingSource" /> is subscribed (defines a wrapper for sampling rate
        ///  and data change filter).
        /// </param>
        /// <param name="subscriptionParameters">
        /// The <see cref="UASubscriptionParameters" /> used when this instance of
        /// <see cref="UAClientDataMappingSource" /> is subscribed (defines a wrapper for priority and update rate).
        /// </param>
        /// <param name="readParameters">
        /// The <see cref="UAReadParameters" /> used when this instance of
        /// <see cref="UAClientDataMappingSource" /> is read (defines a wrapper for maximum age).
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAClientDataMappingSource([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList,
            [CanBeNull] UAMonitoringParameters monitoringParameters,
            [CanBeNull] UASubscriptionParameters subscriptionParameters,
            [CanBeNull] UAReadParameters readParameters)
            : base(endpointDescriptor)
        {
            // Duplicates the base endpoint check so this constructor lists every precondition it
            // depends on.
            ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
            ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
            ContractUtils.RequiresNotNull(indexRangeList, "indexRangeList");

            // NodeDescriptor and IndexRangeList must be set here because the object invariant
            // requires both non-null; the parameter objects are kept by reference.
            NodeDescriptor = nodeDescriptor;
            AttributeId = attributeId;
            IndexRangeList = indexRangeList;
            MonitoringParameters = monitoringParameters;
            SubscriptionParameters = subscriptionParameters;
            ReadParameters = readParameters;
        }

        /// <summary>
        /// Determines whether both instances of <see cref="UAClientDataMappingSource" /> are identical.
        /// </summary>
        /// <param name="left">
        /// The first <see cref="UAClientDataMappingSource" />, or <c>null</c>.
        /// </param>
        /// <param name="right">
        /// The second <see cref="UAClientDataMappingSource" />, or <c>null</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if the objects are the same object, or both are <c>null</c>, or both have identical content;
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(
            [CanBeNull] UAClientDataMappingSource left, [CanBeNull] UAClientDataMappingSource right)
        {
            // Goes through the virtual Equals so operands declared as the base type still compare
            // all fields.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether two instances of <see cref="UAClientDataMappingSource" /> are not identical.
        /// </summary>
        /// <param name="left">
        /// The first <see cref="UAClientDataMappingSource" />, or <c>null</c>.
        /// </param>
        /// <param name="right">
        /// The second <see cref="UAClientDataMappingSource" />, or <c>null</c>.
        /// </param>
        /// <returns>
        /// <c>true</c> if the objects are not the same object, or exactly one is <c>null</c>, or they have non-identical
        /// content; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(
            [CanBeNull] UAClientDataMappingSource left, [CanBeNull] UAClientDataMappingSource right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// Attribute Id. Identifies an attribute of a node.
        /// </summary>
        [DefaultValue(UAAttributeId.Value), Description("Attribute Id. Identifies an attribute of a node.")]
        public UAAttributeId AttributeId
        {
            get;
            private set;
        }

        /// <summary>
        /// List of index ranges for individual array dimensions.
        /// </summary>
        [NotNull, Description("List of index ranges for individual array dimensions.")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAIndexRangeList IndexRangeList
        {
            get;
            private set;
        }

        /// <summary>
        /// The <see cref="EasyOpc.UA.UAMonitoringParameters" /> (sampling rate, data change filter).
        /// </summary>
        /// <remarks>
        /// Values assigned to these properties affect the behavior of UA-client-access subscriptions
        /// that will subscribe to the item corresponding to this object.
        /// </remarks>
        [CanBeNull, Description("Contains monitoring parameters (such as the sampling interval, and optional data change filter).")]
        [DefaultValue(null)]
        public UAMonitoringParameters MonitoringParameters
        {
            get;
            private set;
        }

        /// <summary>
        /// The descriptor of the OPC-UA node involved in the operation.
        /// </summary>
        /// <remarks>
        /// In all operations related to this instance of <see cref="UAClientDataMappingSource" />,
        /// the .NET Framework OPC-UA component will interact with
        /// the specific OPC-UA node identified by this node descriptor.
        /// </remarks>
        [NotNull, Description("The descriptor of the OPC-UA node involved in the operation.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public UANodeDescriptor NodeDescriptor
        {
            get;
            private set;
        }

        /// <summary>
        /// An object representing the total set of subscription parameters requested on the server.
        /// </summary>
        /// <remarks>
        /// Values assigned to these properties affect the behavior of UA-client-access subscriptions
        /// that will subscribe to the item corresponding to this object.
        /// </remarks>
        [CanBeNull, Description("An object containing subscription parameters, such as the requested update rate.")]
        [DefaultValue(null)]
        public UASubscriptionParameters SubscriptionParameters
        {
            get;
            private set;
        }

        /// <summary>
        /// The <see cref="EasyOpc.UA.UAReadParameters" /> (such as maximum age).
        /// </summary>
        /// <remarks>
        /// Values assigned to these properties affect the behavior of UA-client-access read methods
        /// that will read the item corresponding to this object.
        /// </remarks>
        [DefaultValue(null), Description("The read parameters (such as data source or value age).")]
        [CanBeNull]
        public UAReadParameters ReadParameters
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of subscriptions tied to this source.
        /// </summary>
        [DefaultValue(0), Description("Gets the number of subscriptions tied to this source.")]
        public int SubscribedCount
        {
            // Set only inside this assembly; it is not part of Equals or GetHashCode, so counting
            // subscriptions leaves equality and hashing unchanged.
            get;
            internal set;
        }

        /// <summary>
        /// Determines whether this instance is equal to the specified <see cref="UAClientDataMappingSource" />.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="UAClientDataMappingSource" /> to compare with this instance.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UAClientDataMappingSource" /> is equal to this instance; otherwise,
        /// <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Uses "as" rather than an exact type check, so an instance of a derived class can
            // equal a base instance with the same fields.
            var other = obj as UAClientDataMappingSource;
            // Calls the protected overload, which compares endpoint, node, attribute, index ranges
            // and parameters.
            return other != null && Equals(other);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The base hash is the endpoint's hash.
            int result = base.GetHashCode();
            // Multiplying by 397 spreads the endpoint hash before the node hash is XORed in; later
            // fields are XORed without a multiplier.
            result = (result*397) ^ NodeDescriptor.GetHashCode();
            result = result ^ AttributeId.GetHashCode();
            result = result ^ IndexRangeList.GetHashCode();
            // A null parameter contributes 0, so null and a parameter object whose hash is 0 hash
            // the same, which is allowed because hashes may collide.
            result = result ^ (MonitoringParameters == null ? 0 : MonitoringParameters.GetHashCode());
            result = result ^ (SubscriptionParameters == null ? 0 : SubscriptionParameters.GetHashCode());
            result = result ^ (ReadParameters == null ? 0 : ReadParameters.GetHashCode());
            return result;
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <remarks>
        /// This is used as a default string conversion in various operational and design-time class listbox, etc.,
        /// displays.
        /// </remarks>
        [NotNull]
        public override string ToString()
        {
            // Shows only the node, so two sources on different endpoints or with different
            // parameters can display identically.
            return NodeDescriptor.ToString();
        }

        internal int SubscriptionHandle
        {
            get;

            // ReSharper disable UnusedAutoPropertyAccessor.Local
            set;
            // ReSharper restore UnusedAutoPropertyAccessor.Local
        }

        /// <summary>
        /// The catch-all suppression applies to the whole handler.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal void MonitoredItemChanged([NotNull] object sender, [NotNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(eventArgs, "eventArgs");

            // The event state must be a UAClientMapper; any other state fails this contract with
            // an ArgumentException.
            System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(eventArgs.Arguments.State is UAClientMapper,
                "Internal error. UADataMappingSource received a State that is not a UAClientMapper.");

            // The fanout: the change goes to every mapping of this source; a failure of one mapping is reported to the
            // mapper for this source and does not stop the others.
            var mapper = (UAClientMapper)eventArgs.Arguments.State;
            UAAttributeDataResult attributeDataResult = eventArgs;
            foreach (UAClientDataMapping dataMapping in Mappings.ToList())
            {
                try
                {
                    dataMapping.SetResult(attributeDataResult);
                }
                catch (Exception exception)
                {
                    mapper.RaiseUpdateFailure(exception, this);
                }
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="UAClientDataMappingSource" /> is equal to this instance.
        /// </summary>
        /// <param name="other">
        /// The <see cref="UAClientDataMappingSource" /> to compare with this instance.
        /// </param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UAClientDataMappingSource" /> is equal to this instance; otherwise,
        /// <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAClientDataMappingSource other)
        {
            // Only called with a non-null instance, because the public Equals screens out null
            // first.
            ContractUtils.RequiresNotNull(other, "other");

            // Easy comparisons first, slower later
            return
                Equals(other.EndpointDescriptor, EndpointDescriptor) &&
                Equals(other.NodeDescriptor, NodeDescriptor) &&
                Equals(other.AttributeId, AttributeId) &&
                Equals(other.IndexRangeList, IndexRangeList) &&
                Equals(other.MonitoringParameters, MonitoringParameters) &&
                Equals(other.SubscriptionParameters, SubscriptionParameters) &&
                Equals(other.ReadParameters, ReadParameters);
        }

        /// <summary>
        /// Gets an enumeration of mappings that are associated with this mapping source.
        /// </summary>
        [NotNull]
        protected new IEnumerable<UAClientDataMapping> Mappings
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<UAClientDataMapping>>();

                // Relies on every mapping of this source being a UAClientDataMapping; any other
                // mapping type fails when enumerated.
                return base.Mappings.Cast<UAClientDataMapping>();
            }
        }

        /// <summary>
        /// Determines whether the <see cref="P:IndexRangeList" /> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeIndexRangeList()
        {
            // An empty range list, meaning the whole value, is the implicit default, so designers
            // only persist the list when it has entries.
            return IndexRangeList.Count != 0;
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        // ReSharper disable once UnusedMember.Local
        private void ObjectInvariant()
        {
            // Both hold after every constructor, and the private setters keep them, so GetHashCode
            // and ToString can dereference them without checks.
            System.Diagnostics.Contracts.Contract.Invariant(IndexRangeList != null);
            System.Diagnostics.Contracts.Contract.Invariant(NodeDescriptor != null);
        }
    }
}
