/*
 * Holds the default OPC UA settings (endpoint, namespace URI, node ID template, monitoring, data
 * change filter, subscription, node and read parameters) that apply while .NET types and their
 * members are mapped to OPC UA. ApplyTypeMappingDefinition and ApplyMemberMappingDefinition first
 * pass the definition to the base class, then cast it to its UA form and, for each attribute
 * present, overwrite or resolve the matching property. Member mapping reads
 * DefaultNamespaceUriString and NodeIdTemplateString, which only type mapping sets, so a type
 * definition must be applied before its members for those values to count. Equality operators go
 * through Equals, and GetHashCode folds the base hash with every property. Defining CODE_ANALYSIS
 * keeps the SuppressMessage attributes, which are conditional on that symbol, in the compiled
 * metadata.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.LiveMapping
{
    /// <summary>
    /// Represents a context that deals with mapping between OPC UA artifacts and .NET data types.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is a part of OPC Data Access Suite for .NET - Metadata Contracts.
    /// </para>
    /// </remarks>

    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public sealed class UAMappingContext :
        AbstractMappingContext
    {
        /// <summary>
        /// Initializes a new instance of the UAMappingContext class.
        /// </summary>

        public UAMappingContext()
        {
            // Only monitoring, read and subscription parameters get presets here;
            // EndpointDescriptor, NodeDescriptor, DefaultNamespaceUriString and
            // NodeIdTemplateString start out null.
            this.MonitoringParameters = UAMonitoringParameters.Default;
            this.ReadParameters = UAReadParameters.Default;
            this.SubscriptionParameters = UASubscriptionParameters.Default;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAMappingContext([NotNull] UAMappingContext template)
            : base(template)
        {
            // The base(template) call always runs before this body, so the base constructor
            // receives template before this null check is reached.
            ContractUtils.RequiresNotNull(template, nameof(template));
        }

        /// <summary>
        /// Arguments are stored exactly as given, nulls included, with no Default presets
        /// substituted; a null monitoringParameters therefore makes a later data change filter
        /// attribute throw MappingException in either apply method.
        /// </summary>
        public UAMappingContext([CanBeNull] UAEndpointDescriptor endpointDescriptor, [CanBeNull] UAMonitoringParameters monitoringParameters,
            [CanBeNull] UASubscriptionParameters subscriptionParameters,
            [CanBeNull] UANodeDescriptor nodeDescriptor, [CanBeNull] UAReadParameters readParameters)
        {
            this.EndpointDescriptor = endpointDescriptor;
            this.MonitoringParameters = monitoringParameters;
            this.SubscriptionParameters = subscriptionParameters;
            this.NodeDescriptor = nodeDescriptor;
            this.ReadParameters = readParameters;
        }

        /// <summary>
        /// Performs value equality comparison.
        /// </summary>
        public static Boolean operator ==([CanBeNull] UAMappingContext left, [CanBeNull] UAMappingContext right)
        {
            // Object.Equals returns true when both are null or the same reference, false when only
            // one is null, and otherwise calls the virtual Equals override on left.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Performs value inequality comparison.
        /// </summary>
        public static Boolean operator !=([CanBeNull] UAMappingContext left, [CanBeNull] UAMappingContext right)
        {
            // Defined as the exact negation of the == operator, so the two can never both be true
            // for the same pair.
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// nodeIdTemplate is a precondition, while parentNodeId and browseName may be null; the
        /// contract declares a non-null result.
        /// </summary>
        [NotNull]
        private static String ExpandNodeIdTemplate([NotNull] String nodeIdTemplate, [CanBeNull] String parentNodeId, [CanBeNull] String browseName)
        {
            ContractUtils.RequiresNotNull(nodeIdTemplate, nameof(nodeIdTemplate));
            ContractUtils.EnsuresNotNullResult<String>();

            return default(String);
        }

        /// <summary>
        /// Unlike the other resolvers this one is annotated as possibly returning null, and its
        /// result is written straight into MonitoringParameters.DataChangeFilter.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UADataChangeFilter ResolveDataChangeFilter([CanBeNull] UADataChangeFilter dataChangeFilter,
            [NotNull] UADataChangeFilterAttribute dataChangeFilterAttribute)
        {
            ContractUtils.RequiresNotNull(dataChangeFilterAttribute, nameof(dataChangeFilterAttribute));

            return default(UADataChangeFilter);
        }

        /// <summary>
        /// Both apply methods replace MonitoringParameters with this result, and its non-null
        /// contract is what lets a data change filter attribute handled right after it find
        /// monitoring parameters.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UAMonitoringParameters ResolveMonitoringParameters([CanBeNull] UAMonitoringParameters monitoringParameters,
            [NotNull] UAMonitoringAttribute monitoringAttribute)
        {
            ContractUtils.RequiresNotNull(monitoringAttribute, nameof(monitoringAttribute));
            ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();

            return default(UAMonitoringParameters);
        }

        /// <summary>
        /// Receives the type-level namespace URI and node ID template alongside the member name, so
        /// node resolution depends on what ApplyTypeMappingDefinition set earlier.
        /// </summary>
        [NotNull]
        private static UANodeDescriptor ResolveNodeDescriptor([CanBeNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] String defaultNamespaceUriString, [CanBeNull] String nodeIdTemplateString, [NotNull] String memberName,
            [NotNull] UANodeAttribute nodeAttribute)
        {
            ContractUtils.RequiresNotNull(nodeAttribute, nameof(nodeAttribute));
            ContractUtils.RequiresNotNull(memberName, nameof(memberName));
            ContractUtils.EnsuresNotNullResult<UANodeDescriptor>();

            return default(UANodeDescriptor);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UAReadParameters ResolveReadParameters([CanBeNull] UAReadParameters readParameters,
            [NotNull] UAReadAttribute readAttribute)
        {
            ContractUtils.RequiresNotNull(readAttribute, nameof(readAttribute));
            ContractUtils.EnsuresNotNullResult<UAReadParameters>();

            return default(UAReadParameters);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UASubscriptionParameters ResolveSubscriptionParameters(
            [CanBeNull] UASubscriptionParameters subscriptionParameters, [NotNull] UASubscriptionAttribute subscriptionAttribute)
        {
            ContractUtils.RequiresNotNull(subscriptionAttribute, nameof(subscriptionAttribute));
            ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();

            return default(UASubscriptionParameters);
        }

        /// <summary>
        /// Endpoint descriptor to use by default.
        /// </summary>
        [CanBeNull]
        public UAEndpointDescriptor EndpointDescriptor { get; set; }

        /// <summary>
        /// Default namespace URI.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        public String DefaultNamespaceUriString { get; set; }

        /// <summary>
        /// Default node ID template.
        /// </summary>
        [CanBeNull]
        public String NodeIdTemplateString { get; set; }

        /// <summary>
        /// Monitoring specification to use by default.
        /// </summary>
        [CanBeNull]
        public UAMonitoringParameters MonitoringParameters { get; set; }

        /// <summary>
        /// Node descriptor to apply by default.
        /// </summary>
        [CanBeNull]
        public UANodeDescriptor NodeDescriptor { get; set; }

        /// <summary>
        /// Read parameters to use by default.
        /// </summary>
        [CanBeNull]
        public UAReadParameters ReadParameters { get; set; }

        /// <summary>
        /// Subscription parameters to use by default.
        /// </summary>
        [CanBeNull]
        public UASubscriptionParameters SubscriptionParameters { get; set; }

        /// <summary>
        /// A member definition can override each default the type left in this context; steps run
        /// in a fixed order because the data change filter step reads what the monitoring step
        /// wrote.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public override void ApplyMemberMappingDefinition([NotNull]
            AbstractMemberMappingDefinition memberMappingDefinition)
        {
            // The base class handles its part of the definition before any UA-specific property
            // changes.
            base.ApplyMemberMappingDefinition(memberMappingDefinition);
            // A definition that is not a UAMemberMappingDefinition fails here with
            // InvalidCastException before any UA property is touched.
            UAMemberMappingDefinition uaMemberMappingDefinition = (UAMemberMappingDefinition) memberMappingDefinition;

#pragma warning disable 612
            // The endpoint and node attribute reads sit inside a CS0612 suppression, the warning
            // for use of members marked obsolete.
            UAEndpointAttribute uaEndpointAttribute = uaMemberMappingDefinition.EndpointAttribute;
            if (uaEndpointAttribute != null)
            {
                // An endpoint attribute without a URL is rejected instead of producing a
                // descriptor with a null URL.
                if (uaEndpointAttribute.UrlString == null)
                    throw new MappingException(Resource1.UAMappingContext_ApplyMemberMappingDefinition_UAEndpointAttributeMissingUrlString);
                // The endpoint is replaced as a whole rather than merged with any earlier one.
                this.EndpointDescriptor = new UAEndpointDescriptor(uaEndpointAttribute.UrlString);
            }
#pragma warning restore 612

            // Handled before the data change filter so that a member carrying both attributes has
            // monitoring parameters in place for the filter.
            if (uaMemberMappingDefinition.MonitoringAttribute != null)
            {
                this.MonitoringParameters = ResolveMonitoringParameters(this.MonitoringParameters, uaMemberMappingDefinition.MonitoringAttribute);
            }

            if (uaMemberMappingDefinition.DataChangeFilterAttribute != null)
            {
                // Throws when neither the constructor, the type definition nor this member
                // supplied monitoring parameters.
                if (this.MonitoringParameters == null)
                    throw new MappingException(Resource1.UAMappingContext_ApplyMemberMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters);
                // Mutates the object held by MonitoringParameters in place rather than replacing
                // it, so every other holder of that same instance sees the new filter.
                this.MonitoringParameters.DataChangeFilter = ResolveDataChangeFilter(this.MonitoringParameters.DataChangeFilter,
                    uaMemberMappingDefinition.DataChangeFilterAttribute);
            }

            if (uaMemberMappingDefinition.SubscriptionAttribute != null)
            {
                this.SubscriptionParameters = ResolveSubscriptionParameters(this.SubscriptionParameters, uaMemberMappingDefinition.SubscriptionAttribute);
            }

#pragma warning disable 612
            // Uses the namespace URI and node ID template left by type mapping together with the
            // member's own name.
            if (uaMemberMappingDefinition.NodeAttribute != null)
            {
                this.NodeDescriptor = ResolveNodeDescriptor(this.NodeDescriptor, this.DefaultNamespaceUriString, this.NodeIdTemplateString,
                    uaMemberMappingDefinition.Name, uaMemberMappingDefinition.NodeAttribute);
            }
#pragma warning restore 612

            if (uaMemberMappingDefinition.ReadAttribute != null)
            {
                this.ReadParameters = ResolveReadParameters(this.ReadParameters, uaMemberMappingDefinition.ReadAttribute);
            }
        }

        /// <summary>
        /// Type-level pass; unlike member mapping it does not handle endpoint or node attributes,
        /// but it is the only place that sets the namespace URI and node ID template.
        /// </summary>
        public override void ApplyTypeMappingDefinition([NotNull] AbstractTypeMappingDefinition typeMappingDefinition)
        {
            // As with members, the base class processes the definition first, and the cast on the
            // next line throws InvalidCastException for a non-UA definition.
            base.ApplyTypeMappingDefinition(typeMappingDefinition);
            UATypeMappingDefinition uaTypeMappingDefinition = (UATypeMappingDefinition) typeMappingDefinition;

            if (uaTypeMappingDefinition.MonitoringAttribute != null)
            {
                this.MonitoringParameters = ResolveMonitoringParameters(this.MonitoringParameters, uaTypeMappingDefinition.MonitoringAttribute);
            }

            // Same precondition as for members: a filter attribute requires monitoring parameters
            // from the constructor or from a monitoring attribute processed just above.
            if (uaTypeMappingDefinition.DataChangeFilterAttribute != null)
            {
                if (this.MonitoringParameters == null)
                    throw new MappingException(Resource1.UAMappingContext_ApplyTypeMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters);
                this.MonitoringParameters.DataChangeFilter = ResolveDataChangeFilter(this.MonitoringParameters.DataChangeFilter,
                    uaTypeMappingDefinition.DataChangeFilterAttribute);
            }

            // The namespace URI is copied as is, so an attribute whose UriString is null clears an
            // earlier value.
            if (uaTypeMappingDefinition.NamespaceAttribute != null)
            {
                this.DefaultNamespaceUriString = uaTypeMappingDefinition.NamespaceAttribute.UriString;
            }

            // Copied verbatim; template expansion happens only when a member's node attribute is
            // resolved.
            if (uaTypeMappingDefinition.NodeIdTemplateAttribute != null)
            {
                this.NodeIdTemplateString = uaTypeMappingDefinition.NodeIdTemplateAttribute.NodeIdTemplateString;
            }

            if (uaTypeMappingDefinition.ReadAttribute != null)
            {
                this.ReadParameters = ResolveReadParameters(this.ReadParameters, uaTypeMappingDefinition.ReadAttribute);
            }

            if (uaTypeMappingDefinition.SubscriptionAttribute != null)
            {
                this.SubscriptionParameters = ResolveSubscriptionParameters(this.SubscriptionParameters, uaTypeMappingDefinition.SubscriptionAttribute);
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public override Boolean Equals(Object obj)
        {
            // A null argument is never equal, and the same reference is always equal, without
            // reaching the typed comparison.
            if (Object.ReferenceEquals(null, obj))
                return false;
            if (Object.ReferenceEquals(this, obj))
                return true;
            // Any object that is not a UAMappingContext, including other AbstractMappingContext
            // subclasses, compares unequal; otherwise the private typed Equals decides.
            return (obj is UAMappingContext) && Equals((UAMappingContext) obj);
        }

        public override Int32 GetHashCode()
        {
            // Arithmetic wraps on overflow instead of throwing, since repeated multiplication by
            // 397 soon exceeds Int32 range.
            unchecked
            {
                Int32 result = base.GetHashCode();
                // Each null property contributes 0; for example a base hash of 2 and an endpoint
                // hash of 5 give (2*397)^5 = 794^5 = 799, and six more null properties multiply
                // that by 397 each time.
                result = (result*397) ^ (this.EndpointDescriptor != null ? this.EndpointDescriptor.GetHashCode() : 0);
                result = (result*397) ^
                         (this.DefaultNamespaceUriString != null ? this.DefaultNamespaceUriString.GetHashCode() : 0);
                result = (result*397) ^
                         (this.NodeIdTemplateString != null ? this.NodeIdTemplateString.GetHashCode() : 0);
                result = (result*397) ^
                         (this.MonitoringParameters != null ? this.MonitoringParameters.GetHashCode() : 0);
                result = (result*397) ^
                         (this.NodeDescriptor != null ? this.NodeDescriptor.GetHashCode() : 0);
                result = (result*397) ^
                         (this.ReadParameters != null ? this.ReadParameters.GetHashCode() : 0);
                result = (result*397) ^
                         (this.SubscriptionParameters != null ? this.SubscriptionParameters.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Both callers check first: Equals(Object) only passes a non-null UAMappingContext, and
        /// the operators reach it only through that override.
        /// </summary>
        private Boolean Equals([NotNull] UAMappingContext other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));

            return default(Boolean);
        }

        /// <summary>
        /// Wraps s in double quotes with invariant formatting, e.g. abc becomes "abc"; a null s
        /// formats as an empty string, giving two quote marks.
        /// </summary>
        private static String QuoteString(String s)
        {
            return String.Format(CultureInfo.InvariantCulture, "\"{0}\"", s);
        }
    }
}
