namespace BriviNex.EasyOpc.UA.LiveMapping
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;

    using JetBrains.Annotations;
    using BriviNex.BaseLib.Collections;
    using BriviNex.BaseLib.LiveMapping;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Text;
    using BriviNex.EasyOpc.UA.AddressSpace;

    #endregion

    /// <summary>
    /// Mapping context.
    /// </summary>
    /// <remarks>
    /// Instances of this class are used as a parameter of the <see cref="BriviNex.BaseLib.LiveMapping"/> mapping methods.
    /// This class, just like <see cref="AbstractMappingContext"/>, provides a way to inject extra information from outside
    /// during the mapping, but is specific to the EasyOPC UA API.
    /// </remarks>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public sealed class UAMappingContext : AbstractMappingContext
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMappingContext"/> class.
        /// </summary>
        public UAMappingContext()
        {
            // Monitoring, read and subscription settings start from their defaults. The endpoint,
            // node descriptor, namespace and template start as null.
            this.MonitoringParameters = UAMonitoringParameters.Default;
            this.ReadParameters = UAReadParameters.Default;
            this.SubscriptionParameters = UASubscriptionParameters.Default;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMappingContext"/> class based on a <see cref="UAMappingContext"/> as a template.
        /// </summary>
        /// <param name="template">The template to base the new object on.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAMappingContext([NotNull] UAMappingContext template)
            : base(template)
        {
            if (template == null)
                // A constructor should produce a fully usable object, so throwing here is appropriate.
                throw new ArgumentNullException("template");

            // Each reference-typed setting is copied rather than shared, so changes applied while
            // mapping one member do not leak back into the template. Null settings stay null.
            this.EndpointDescriptor = template.EndpointDescriptor == null ? null : new UAEndpointDescriptor(template.EndpointDescriptor);
            this.DefaultNamespaceUriString = template.DefaultNamespaceUriString;
            this.NodeIdTemplateString = template.NodeIdTemplateString;
            this.MonitoringParameters = template.MonitoringParameters == null ? null : new UAMonitoringParameters(template.MonitoringParameters);
            this.NodeDescriptor = template.NodeDescriptor == null ? null : new UANodeDescriptor(template.NodeDescriptor);
            this.ReadParameters = template.ReadParameters == null ? null : new UAReadParameters(template.ReadParameters);
            this.SubscriptionParameters = template.SubscriptionParameters == null ? null : new UASubscriptionParameters(template.SubscriptionParameters);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMappingContext"/> class.
        /// </summary>
        /// <param name="endpointDescriptor">Endpoint descriptor.</param>
        /// <param name="monitoringParameters">Monitoring parameters.</param>
        /// <param name="subscriptionParameters">Subscription parameters.</param>
        /// <param name="nodeDescriptor">Node descriptor.</param>
        /// <param name="readParameters">Parameters to use for read operations.</param>
        public UAMappingContext([CanBeNull] UAEndpointDescriptor endpointDescriptor,
            [CanBeNull] UAMonitoringParameters monitoringParameters,
            [CanBeNull] UASubscriptionParameters subscriptionParameters,
            [CanBeNull] UANodeDescriptor nodeDescriptor,
            [CanBeNull] UAReadParameters readParameters)
        {
            // Arguments are stored as given, null included. The default namespace and node ID
            // template stay null until a type mapping definition sets them.
            this.EndpointDescriptor = endpointDescriptor;
            this.MonitoringParameters = monitoringParameters;
            this.SubscriptionParameters = subscriptionParameters;
            this.NodeDescriptor = nodeDescriptor;
            this.ReadParameters = readParameters;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Implements the equality operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==([CanBeNull] UAMappingContext left, [CanBeNull] UAMappingContext right)
        {
            // The static Equals handles null on either side, so comparing with null never throws.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the inequality operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=([CanBeNull] UAMappingContext left, [CanBeNull] UAMappingContext right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Private Class Methods

        [NotNull]
        private static string ExpandNodeIdTemplate([NotNull] string nodeIdTemplate, [CanBeNull] string parentNodeId, [CanBeNull] string browseName)
        {
            var macroExpander = new MacroExpander();

            // A macro is defined only for a non-null value. A template that refers to a macro left
            // undefined is reported as an error below, not replaced by an empty string.
            if (parentNodeId != null)
                macroExpander.DefineMacro("ParentNodeId", parentNodeId);

            if (browseName != null)
                macroExpander.DefineMacro("BrowseName", browseName);

            IEnumerable<string> undefinedMacroNameSequence;
            var result = macroExpander.ExpandString(nodeIdTemplate, out undefinedMacroNameSequence);
            // The sequence is materialised once, so counting it and joining the names do not
            // enumerate it twice.
            var undefinedMacroNames = undefinedMacroNameSequence as string[] ?? undefinedMacroNameSequence.ToArray();
            
            // The error message quotes every undefined name and gives their count. For example,
            // two undefined macros A and B give a count of 2 and the list "A", "B".
            var errorCount = undefinedMacroNames.Count();

            // Throw exception in case of any errors.
            if (errorCount > 0)
                // Surely more friendly than a runtime exception or an assertion failure...
                throw new MappingException(string.Format(CultureInfo.CurrentCulture, Resource1.UAMappingContext_ExpandNodeIdTemplate_Errors, errorCount, nodeIdTemplate, string.Join(", ", undefinedMacroNames.Select(s => string.Format(CultureInfo.InvariantCulture, @"""{0}""", s)))));

            // Return the result.
            return result;
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UADataChangeFilter ResolveDataChangeFilter([CanBeNull] UADataChangeFilter dataChangeFilter, [NotNull] UADataChangeFilterAttribute dataChangeFilterAttribute)
        {
            // A disabled filter attribute clears any inherited filter rather than leaving it in
            // place.
            if (!dataChangeFilterAttribute.Enabled)
                // If not enabled, clear the filter.
                return null;

            // When enabled, the attribute's deadband type, deadband value and trigger replace the
            // inherited filter completely.
            return new UADataChangeFilter(dataChangeFilterAttribute.DeadbandType,
                dataChangeFilterAttribute.DeadbandValue,
                dataChangeFilterAttribute.Trigger);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UAMonitoringParameters ResolveMonitoringParameters([CanBeNull] UAMonitoringParameters monitoringParameters, [NotNull] UAMonitoringAttribute monitoringAttribute)
        {
            // Sampling interval and queue size are taken from the attribute. The data change
            // filter is carried over from the current parameters, so a filter set at type level
            // survives a member level monitoring attribute.
            return new UAMonitoringParameters(monitoringAttribute.SamplingInterval,
                monitoringParameters == null ? null : monitoringParameters.DataChangeFilter,
                monitoringAttribute.QueueSize);
        }

        [NotNull]
        private static UANodeDescriptor ResolveNodeDescriptor([CanBeNull] UANodeDescriptor nodeDescriptor, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] string nodeIdTemplateString, [NotNull] string memberName, [NotNull] UANodeAttribute nodeAttribute)
        {
            var nodeId = nodeDescriptor == null ? UANodeDescriptor.DefaultNodeId : nodeDescriptor.NodeId;
            var browsePath = nodeDescriptor == null ? UANodeDescriptor.DefaultBrowsePath : nodeDescriptor.BrowsePath;

            // When there is no inherited descriptor, or its browse path is null, the path starts
            // at the Objects folder, so member browse paths are always resolved relative to that
            // folder.
            if (browsePath.IsNull)
                browsePath = new UABrowsePath(UAObjectIds.ObjectsFolder);

            // Combine below changes the path it is called on, so it works on a clone and leaves
            // the inherited descriptor's browse path as it was.
            var resultBrowsePath = browsePath.Clone();

            var nodeAttributeBrowsePathString = nodeAttribute.BrowsePath;

            // Without an explicit browse path on the attribute, the member name becomes one
            // forward element in the default namespace. If there is no default namespace either,
            // the inherited browse path is used unchanged.
            if (nodeAttributeBrowsePathString == null && defaultNamespaceUriString != null)
            {
                var browsePathElement = new UABrowsePathElement(UABrowsePathElementType.AnyHierarchical, new UAQualifiedName(defaultNamespaceUriString, memberName));
                nodeAttributeBrowsePathString = browsePathElement.Format(defaultNamespaceUriString);
            }

            if (nodeAttributeBrowsePathString != null)
            {
                resultBrowsePath.Combine(nodeAttributeBrowsePathString, defaultNamespaceUriString);

                if (nodeIdTemplateString == null)
                {
                    // Invalidate the node ID, because if NodeIdTemplate is specified, we want to have it used...
                    nodeId = UANodeId.Null;
                }
            }

            // An explicit NodeId on the attribute always wins over the template and is parsed
            // against the default namespace. The template is consulted only when the attribute
            // gives no NodeId.
            if (nodeAttribute.NodeId != null)
                nodeId = UANodeId.Parse(nodeAttribute.NodeId, defaultNamespaceUriString);
            else
                if (nodeIdTemplateString != null)
            {
                // NodeIdTemplateString is specified, and there is no NodeId attribute, so the node ID is constructed using the template string.

                string browseName = null;
                // With an empty browse path the BrowseName macro stays undefined, so a template
                // that uses it makes the expansion throw a MappingException.
                if (!resultBrowsePath.IsEmpty)
                {
                    var lastElement = resultBrowsePath.Elements.Last();
                    browseName = lastElement.ToString();
                }

                // The node ID inherited from the parent descriptor is passed as the ParentNodeId
                // macro value. The expanded string then becomes the new node ID.
                nodeId = ExpandNodeIdTemplate(nodeIdTemplateString, nodeId, browseName);
            }

            // Construct the final node descriptor.
            return new UANodeDescriptor(nodeId, resultBrowsePath);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UAReadParameters ResolveReadParameters([CanBeNull] UAReadParameters readParameters, [NotNull] UAReadAttribute readAttribute)
        {
            return new UAReadParameters(readAttribute.MaximumAge);
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters")]
        private static UASubscriptionParameters ResolveSubscriptionParameters([CanBeNull] UASubscriptionParameters subscriptionParameters, [NotNull] UASubscriptionAttribute subscriptionAttribute)
        {
            return new UASubscriptionParameters(subscriptionAttribute.PublishingInterval, subscriptionAttribute.Priority);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Endpoint descriptor.
        /// </summary>
        [CanBeNull]
        public UAEndpointDescriptor EndpointDescriptor { get; set; }

        /// <summary>
        /// Default namespace URI.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        public string DefaultNamespaceUriString { get; set; }

        /// <summary>
        /// Template for composing node IDs.
        /// </summary>
        /// <value>
        /// The string template for composing node IDs. If <b>null</b>, it is ignored.
        /// <para>The template may be either a simple string, or it may contain macros.
        /// The available macros are <c>ParentNodeId</c> and <c>BrowseName</c>.</para>
        /// </value>
        [CanBeNull]
        public string NodeIdTemplateString { get; set; }

        // ReSharper disable CommentTypo
        /// <summary>
        /// Monitoring parameters.
        /// </summary>
        [CanBeNull]
        public UAMonitoringParameters MonitoringParameters { get; set; }
        // ReSharper restore CommentTypo

        /// <summary>
        /// Node descriptor.
        /// </summary>
        [CanBeNull]
        // ReSharper disable once CommentTypo
        public UANodeDescriptor NodeDescriptor { get; set; }

        /// <summary>
        /// Parameters to use for read operations.
        /// </summary>
        [CanBeNull]
        public UAReadParameters ReadParameters { get; set; }

        /// <summary>
        /// Subscription parameters.
        /// </summary>
        [CanBeNull]
        public UASubscriptionParameters SubscriptionParameters { get; set; }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Applies the information from the specified <see cref="AbstractMemberMappingDefinition"/> to this <see cref="UAMappingContext"/>.
        /// </summary>
        /// <param name="memberMappingDefinition">Mapping definition providing mapping information for member.</param>
        [SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
        public override void ApplyMemberMappingDefinition([NotNull] AbstractMemberMappingDefinition memberMappingDefinition)
        {
            // The base class is called only after the null check, so it never sees a null
            // definition.
            if (memberMappingDefinition == null)
                throw new ArgumentNullException("memberMappingDefinition");

            // Parent call.
            base.ApplyMemberMappingDefinition(memberMappingDefinition);

            // We expect "our" attributes.
            var resolvedMemberMappingDefinition = (UAMemberMappingDefinition) memberMappingDefinition;

            // If instance mapping argument is specified, it overrides the default.
            var endpointAttribute = resolvedMemberMappingDefinition.EndpointAttribute;
            // An endpoint attribute must carry a URL. When it does, it replaces the whole endpoint
            // descriptor rather than merging with it.
            if (endpointAttribute != null)
            {
                if (endpointAttribute.UrlString == null)
                    throw new MappingException(Resource1.UAMappingContext_ApplyMemberMappingDefinition_UAEndpointAttributeMissingUrlString);
                this.EndpointDescriptor = new UAEndpointDescriptor(endpointAttribute.UrlString);
            }

            // Operation arguments.
            if (resolvedMemberMappingDefinition.MonitoringAttribute != null)
                this.MonitoringParameters = ResolveMonitoringParameters(this.MonitoringParameters, resolvedMemberMappingDefinition.MonitoringAttribute);

            // The filter lives inside the monitoring parameters, so they must exist. The
            // monitoring attribute is applied first, so one on the same member already counts
            // here.
            if (resolvedMemberMappingDefinition.DataChangeFilterAttribute != null)
            {
                if (this.MonitoringParameters == null)
                    throw new MappingException(Resource1.UAMappingContext_ApplyMemberMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters);
                // This changes the monitoring parameters object in place. The template constructor
                // copies it, which keeps contexts built from one another independent.
                this.MonitoringParameters.DataChangeFilter = ResolveDataChangeFilter(this.MonitoringParameters.DataChangeFilter, resolvedMemberMappingDefinition.DataChangeFilterAttribute);
            }

            if (resolvedMemberMappingDefinition.SubscriptionAttribute != null)
                this.SubscriptionParameters = ResolveSubscriptionParameters(this.SubscriptionParameters, resolvedMemberMappingDefinition.SubscriptionAttribute);

            // NodeDescriptor.
            if (resolvedMemberMappingDefinition.NodeAttribute != null)
                this.NodeDescriptor = ResolveNodeDescriptor(this.NodeDescriptor, this.DefaultNamespaceUriString, this.NodeIdTemplateString, resolvedMemberMappingDefinition.Name, resolvedMemberMappingDefinition.NodeAttribute);

            if (resolvedMemberMappingDefinition.ReadAttribute != null)
                this.ReadParameters = ResolveReadParameters(this.ReadParameters, resolvedMemberMappingDefinition.ReadAttribute);
        }

        /// <summary>
        /// Applies all information from the specified <see cref="AbstractTypeMappingDefinition"/> to this <see cref="UAMappingContext"/>.
        /// </summary>
        /// <param name="typeMappingDefinition">Mapping definition providing mapping information for type.</param>
        public override void ApplyTypeMappingDefinition([NotNull] AbstractTypeMappingDefinition typeMappingDefinition)
        {
            if (typeMappingDefinition == null)
                throw new ArgumentNullException("typeMappingDefinition");

            // The base class state is updated before the settings specific to this class are
            // resolved.
            base.ApplyTypeMappingDefinition(typeMappingDefinition);

            // We expect "our" attributes.
            var resolvedTypeMappingDefinition = (UATypeMappingDefinition) typeMappingDefinition;

            // Operation arguments.
            if (resolvedTypeMappingDefinition.MonitoringAttribute != null)
                this.MonitoringParameters = ResolveMonitoringParameters(this.MonitoringParameters, resolvedTypeMappingDefinition.MonitoringAttribute);

            // Same rule as for members: the monitoring parameters must exist before a filter can
            // be attached to them.
            if (resolvedTypeMappingDefinition.DataChangeFilterAttribute != null)
            {
                if (this.MonitoringParameters == null)
                    throw new MappingException(Resource1.UAMappingContext_ApplyTypeMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters);
                this.MonitoringParameters.DataChangeFilter = ResolveDataChangeFilter(this.MonitoringParameters.DataChangeFilter, resolvedTypeMappingDefinition.DataChangeFilterAttribute);
            }

            // The namespace and node ID template are only set at type level. Member node
            // resolution reads them afterwards, so the type definition must be applied before the
            // member definitions.
            if (resolvedTypeMappingDefinition.NamespaceAttribute != null)
                this.DefaultNamespaceUriString = resolvedTypeMappingDefinition.NamespaceAttribute.UriString;

            if (resolvedTypeMappingDefinition.NodeIdTemplateAttribute != null)
                this.NodeIdTemplateString = resolvedTypeMappingDefinition.NodeIdTemplateAttribute.NodeIdTemplateString;

            if (resolvedTypeMappingDefinition.ReadAttribute != null)
                this.ReadParameters = ResolveReadParameters(this.ReadParameters, resolvedTypeMappingDefinition.ReadAttribute);

            if (resolvedTypeMappingDefinition.SubscriptionAttribute != null)
                this.SubscriptionParameters = ResolveSubscriptionParameters(this.SubscriptionParameters, resolvedTypeMappingDefinition.SubscriptionAttribute);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="Object"/> is equal to the current <see cref="Object"/>; otherwise <b>false</b>.
        /// </returns>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The typed overload below compares the base state and every setting.
            return obj is UAMappingContext && Equals((UAMappingContext) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The arithmetic is unchecked so that multiplying by 397 wraps around instead of
            // throwing on overflow. A null setting contributes 0. Since the settings can be
            // changed, the hash changes with them.
            unchecked
            {
                var result = base.GetHashCode();
                result = (result * 397) ^ (EndpointDescriptor != null ? EndpointDescriptor.GetHashCode() : 0);
                result = (result * 397) ^ (DefaultNamespaceUriString != null ? DefaultNamespaceUriString.GetHashCode() : 0);
                result = (result * 397) ^ (NodeIdTemplateString != null ? NodeIdTemplateString.GetHashCode() : 0);
                result = (result * 397) ^ (MonitoringParameters != null ? MonitoringParameters.GetHashCode() : 0);
                result = (result * 397) ^ (NodeDescriptor != null ? NodeDescriptor.GetHashCode() : 0);
                result = (result * 397) ^ (ReadParameters != null ? ReadParameters.GetHashCode() : 0);
                result = (result * 397) ^ (SubscriptionParameters != null ? SubscriptionParameters.GetHashCode() : 0);

                return result;
            }
        }

        #endregion

        #region Private Instance Methods

        /// <summary>
        /// The base state is compared as well, so two contexts with the same settings but different
        /// base state are not equal.
        /// </summary>
        private bool Equals([NotNull] UAMappingContext other)
        {
            return
                base.Equals(other) &&
                Equals(this.EndpointDescriptor, other.EndpointDescriptor) &&
                string.Equals(this.DefaultNamespaceUriString, other.DefaultNamespaceUriString) &&
                string.Equals(this.NodeIdTemplateString, other.NodeIdTemplateString) &&
                Equals(this.MonitoringParameters, other.MonitoringParameters) &&
                Equals(this.NodeDescriptor, other.NodeDescriptor) &&
                Equals(this.ReadParameters, other.ReadParameters) &&
                Equals(this.SubscriptionParameters, other.SubscriptionParameters);
        }

        #endregion
    }
}
