using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Event arguments used for the event raised by type <see cref="UAModelObject"/>
    /// when about to resolve (asynchronously or not)the model node.
    /// </summary>
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAResolveNodeParametersEventArgs : HandledEventArgs
    {
        /// <summary>
        /// A constructor.
        /// </summary>
        /// <param name="endpointDescriptor">An OPC-UA server (endpoint) involved in the operation.</param>
        /// <param name="nodeDescriptor">An OPC-UA node involved in the operation.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAResolveNodeParametersEventArgs([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
        {
            // Both descriptors are checked before anything is assigned, so a null argument throws
            // before any property gets a value.
            ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
            ContractUtils.RequiresNotNull(nodeDescriptor, nameof(nodeDescriptor));
            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
            // Each event args instance gets its own freshly built defaults, because the Default
            // getters return a new object on every call. A handler that mutates one of these
            // objects therefore never affects another event or the static defaults.
            SubscriptionParameters = DefaultSubscriptionParameters;
            MonitoringParameters = DefaultMonitoringParameters;
            ReadParameters = DefaultReadParameters;
        }

        /// <summary>
        /// The OPC-UA server (endpoint) involved in the operation.
        /// </summary>
        /// <seealso cref="UAEndpointDescriptor"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The OPC-UA server (endpoint) involved in the operation.")]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        /// <summary>
        /// The descriptor of the OPC-UA node involved in the operation.
        /// </summary>
        /// <seealso cref="UANodeDescriptor"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("The descriptor of the OPC-UA node involved in the operation.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// An object containing subscription parameters, such as the publishing interval.
        /// </summary>
        /// <seealso cref="UASubscriptionParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("An object containing subscription parameters, such as the publishing interval.")]
        public UASubscriptionParameters SubscriptionParameters { get; set; }

        /// <summary>
        /// An object containing monitoring parameters, such as the sampling interval, and optional data change filter.
        /// </summary>
        /// <seealso cref="UAMonitoringParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("An object containing monitoring parameters, such as the sampling interval, and optional data change filter.")]
        public UAMonitoringParameters MonitoringParameters { get; set; }

        /// <summary>
        /// The read parameters (such as data source or value age).
        /// </summary>
        /// <seealso cref="UAReadParameters"/>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("The read parameters (such as data source or value age).")]
        public UAReadParameters ReadParameters { get; set; }

        /// <summary>
        /// A non-null default value for property <see cref="SubscriptionParameters"/>.
        /// </summary>
        /// <seealso cref="SubscriptionParameters"/>
        [NotNull]
        public static UASubscriptionParameters DefaultSubscriptionParameters
        {
            // Returns a new instance on every call, so callers never share or mutate a common
            // default object.
            get
            {
                ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();
                return new UASubscriptionParameters();
            }
        }

        /// <summary>
        /// A non-null default value for property <see cref="MonitoringParameters"/>.
        /// </summary>
        /// <seealso cref="MonitoringParameters"/>
        [NotNull]
        public static UAMonitoringParameters DefaultMonitoringParameters
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
                return new UAMonitoringParameters();
            }
        }

        /// <summary>
        /// A non-null default value for property <see cref="ReadParameters"/>.
        /// </summary>
        /// <seealso cref="ReadParameters"/>
        [NotNull]
        public static UAReadParameters DefaultReadParameters
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAReadParameters>();
                return new UAReadParameters();
            }
        }

        /// <summary>
        /// Resets property <see cref="MonitoringParameters"/>, so that the value corresponds to the
        /// one obtained by call to <see cref="DefaultMonitoringParameters"/>
        /// </summary>
        /// <seealso cref="MonitoringParameters"/>
        /// <seealso cref="DefaultMonitoringParameters"/>
        protected void ResetMonitoringParameters()
        {
            // Assigns a fresh default object rather than a shared one, which keeps the non-null
            // invariant on MonitoringParameters.
            MonitoringParameters = DefaultMonitoringParameters;
        }

        /// <summary>
        /// Determines if property <see cref="MonitoringParameters"/> should be serialized,
        /// which occurs if the value is different from the one obtained by call to
        /// <see cref="DefaultMonitoringParameters"/>
        /// </summary>
        /// <returns><c>true</c> if property <see cref="MonitoringParameters"/> should be serialized; otherwise, <c>false</c>.</returns>
        /// <seealso cref="MonitoringParameters"/>
        /// <seealso cref="DefaultMonitoringParameters"/>
        protected bool ShouldSerializeMonitoringParameters()
        {
            // This compares against a newly created default, so the result is false only if the
            // parameter type's Equals treats value-equal instances as equal. With reference
            // equality it would always be true and the property would always be serialized.
            return !Equals(MonitoringParameters, DefaultMonitoringParameters);
        }

        /// <summary>
        /// Resets property <see cref="ReadParameters"/>, so that the value corresponds to the
        /// one obtained by call to <see cref="DefaultReadParameters"/>
        /// </summary>
        /// <seealso cref="ReadParameters"/>
        /// <seealso cref="DefaultReadParameters"/>
        protected void ResetReadParameters()
        {
            ReadParameters = DefaultReadParameters;
        }

        /// <summary>
        /// Determines if property <see cref="ReadParameters"/> should be serialized,
        /// which occurs if the value is different from the one obtained by call to
        /// <see cref="DefaultReadParameters"/>
        /// </summary>
        /// <returns><c>true</c> if property <see cref="ReadParameters"/> should be serialized; otherwise, <c>false</c>.</returns>
        /// <seealso cref="ReadParameters"/>
        /// <seealso cref="DefaultReadParameters"/>
        protected bool ShouldSerializeReadParameters()
        {
            // Same rule as for monitoring parameters: the result depends on UAReadParameters
            // having value equality.
            return !Equals(ReadParameters, DefaultReadParameters);
        }

        /// <summary>
        /// Resets property <see cref="SubscriptionParameters"/>, so that the value corresponds to the
        /// one obtained by call to <see cref="DefaultSubscriptionParameters"/>
        /// </summary>
        /// <seealso cref="SubscriptionParameters"/>
        /// <seealso cref="DefaultSubscriptionParameters"/>
        protected void ResetSubscriptionParameters()
        {
            SubscriptionParameters = DefaultSubscriptionParameters;
        }

        /// <summary>
        /// Determines if property <see cref="SubscriptionParameters"/> should be serialized,
        /// which occurs if the value is different from the one obtained by call to
        /// <see cref="DefaultSubscriptionParameters"/>
        /// </summary>
        /// <returns><c>true</c> if property <see cref="SubscriptionParameters"/> should be serialized; otherwise, <c>false</c>.</returns>
        /// <seealso cref="SubscriptionParameters"/>
        /// <seealso cref="DefaultSubscriptionParameters"/>
        protected bool ShouldSerializeSubscriptionParameters()
        {
            // Same rule: the result depends on UASubscriptionParameters having value equality.
            return !Equals(SubscriptionParameters, DefaultSubscriptionParameters);
        }

        /// <summary>
        /// Object invariant method required by Code Contracts.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            // The public setters of the three parameter properties carry no null check, so
            // assigning null to any of them violates these invariants.
            Contract.Invariant(EndpointDescriptor != null);
            Contract.Invariant(MonitoringParameters != null);
            Contract.Invariant(NodeDescriptor != null);
            Contract.Invariant(ReadParameters != null);
            Contract.Invariant(SubscriptionParameters != null);
        }
    }
}
