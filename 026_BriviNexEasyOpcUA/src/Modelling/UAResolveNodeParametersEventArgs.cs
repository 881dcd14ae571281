using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// Provides data for the <see cref="UAResolveNodeParametersEventHandler"/>
    /// event.
    /// </summary>
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UAResolveNodeParametersEventArgs : HandledEventArgs
    {
        /// <summary>
        /// Constructor using parameters.
        /// </summary>
        /// <param name="endpointDescriptor">OPC-UA endpoint descriptor.</param>
        /// <param name="nodeDescriptor">OPC-UA node descriptor.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAResolveNodeParametersEventArgs(
            [NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UANodeDescriptor nodeDescriptor
        )
        {
            // Both descriptors are fixed at construction; only the three parameter objects below
            // can be changed by a handler.
            Contract.Requires<ArgumentNullException>(endpointDescriptor != null, "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");

            // Because this class derives from HandledEventArgs, a handler can set Handled to show
            // it has resolved the parameters itself.
            EndpointDescriptor = endpointDescriptor;
            NodeDescriptor = nodeDescriptor;
            // The parameters are assigned through their property setters, so each one starts
            // non-null and equal to its static default.
            MonitoringParameters = DefaultMonitoringParameters;
            ReadParameters = DefaultReadParameters;
            SubscriptionParameters = DefaultSubscriptionParameters;
        }

        /// <summary>
        /// The default value of the <see cref="ReadParameters"/> property, as used
        /// after the constructor.
        /// </summary>
        [NotNull]
        public static UAReadParameters DefaultReadParameters
        {
            // This returns the shared UAReadParameters.Default object; the ShouldSerialize check
            // below compares against it with !=.
            get
            {
                Contract.Ensures(Contract.Result<UAReadParameters>() != null);

                return UAReadParameters.Default;
            }
        }

        /// <summary>
        /// The default value of the <see cref="MonitoringParameters"/> property, as used
        /// after the constructor.
        /// </summary>
        [NotNull]
        public static UAMonitoringParameters DefaultMonitoringParameters
        {
            // This returns the shared UAMonitoringParameters.Default object; the ShouldSerialize
            // check below compares against it with !=.
            get
            {
                Contract.Ensures(Contract.Result<UAMonitoringParameters>() != null);

                return UAMonitoringParameters.Default;
            }
        }

        /// <summary>
        /// The default value of the <see cref="SubscriptionParameters"/> property, as used
        /// after the constructor.
        /// </summary>
        [NotNull]
        public static UASubscriptionParameters DefaultSubscriptionParameters
        {
            // This returns the shared UASubscriptionParameters.Default object; the ShouldSerialize
            // check below compares against it with !=.
            get
            {
                Contract.Ensures(Contract.Result<UASubscriptionParameters>() != null);

                return UASubscriptionParameters.Default;
            }
        }

        /// <summary>
        /// OPC-UA endpoint descriptor.
        /// </summary>
        [System.ComponentModel.Description("The OPC-UA server (endpoint) involved in the operation.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAEndpointDescriptor EndpointDescriptor { get; private set; }

        #region Read

        /// <summary>
        /// Read parameters.
        /// </summary>
        [System.ComponentModel.Description("The read parameters (such as data source or value age).")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAReadParameters ReadParameters
        {
            get
            {
                Contract.Ensures(Contract.Result<UAReadParameters>() != null);

                return _readParameters;
            }
            set
            {
                // A null value is rejected, which keeps the getter's non-null guarantee true.
                Contract.Requires(value != null);

                _readParameters = value;
            }
        }

        /// <summary>
        /// Default value for the <see cref="ReadParameters"/> property.
        /// </summary>
        protected void ResetReadParameters() { ReadParameters = DefaultReadParameters; }

        /// <summary>
        /// Determines whether the <see cref="ReadParameters"/> property serialization
        /// should be performed.
        /// </summary>
        /// <returns>True if serialization of the property should be performed, false otherwise.</returns>
        protected bool ShouldSerializeReadParameters() { return ReadParameters != DefaultReadParameters; }

        #endregion

        #region Monitor

        /// <summary>
        /// Monitor parameters.
        /// </summary>
        [System.ComponentModel.Description("An object containing monitoring parameters, such as the sampling interval, and optional data change filter.")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAMonitoringParameters MonitoringParameters
        {
            get
            {
                Contract.Ensures(Contract.Result<UAMonitoringParameters>() != null);

                return _monitoringParameters;
            }
            set
            {
                // A null value is rejected, so the getter's non-null promise holds for the life of
                // the object.
                Contract.Requires(value != null);

                _monitoringParameters = value;
            }
        }

        /// <summary>
        /// Default value for the <see cref="MonitoringParameters"/> property.
        /// </summary>
        protected void ResetMonitoringParameters() { MonitoringParameters = DefaultMonitoringParameters; }

        /// <summary>
        /// Determines whether the <see cref="MonitoringParameters"/> property serialization
        /// should be performed.
        /// </summary>
        /// <returns>True if serialization of the property should be performed, false otherwise.</returns>
        protected bool ShouldSerializeMonitoringParameters() { return MonitoringParameters != DefaultMonitoringParameters; }

        #endregion

        #region Subscribe

        /// <summary>
        /// Subscription parameters.
        /// </summary>
        [System.ComponentModel.Description("An object containing subscription parameters, such as the publishing interval.")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UASubscriptionParameters SubscriptionParameters
        {
            get
            {
                Contract.Ensures(Contract.Result<UASubscriptionParameters>() != null);

                return _subscriptionParameters;
            }
            set
            {
                // A null value is rejected, so the getter's non-null promise holds for the life of
                // the object.
                Contract.Requires(value != null);

                _subscriptionParameters = value;
            }
        }

        /// <summary>
        /// Default value for the <see cref="SubscriptionParameters"/> property.
        /// </summary>
        protected void ResetSubscriptionParameters() { SubscriptionParameters = DefaultSubscriptionParameters; }

        /// <summary>
        /// Determines whether the <see cref="SubscriptionParameters"/> property serialization
        /// should be performed.
        /// </summary>
        /// <returns>True if serialization of the property should be performed, false otherwise.</returns>
        protected bool ShouldSerializeSubscriptionParameters() { return SubscriptionParameters != DefaultSubscriptionParameters; }

        #endregion

        /// <summary>
        /// OPC-UA node descriptors.</summary>
        [System.ComponentModel.Description("The descriptor of the OPC-UA node involved in the operation.")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeDescriptor NodeDescriptor { get; private set; }

        // Backing
        private UAMonitoringParameters _monitoringParameters;
        /// <summary>
        /// These fields are written only through the property setters, which refuse null.
        /// </summary>
        private UAReadParameters _readParameters;
        private UASubscriptionParameters _subscriptionParameters;
    }
}
