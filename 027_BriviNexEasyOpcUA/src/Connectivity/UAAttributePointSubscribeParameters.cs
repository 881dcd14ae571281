using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Configuration;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Bindings;
using BriviNex.EasyOpc.Integration;
using BriviNex.EasyOpc.UA.Bindings;
using BriviNex.EasyOpc.UA.Integration;
using BriviNex.EasyOpc.UA.Integration.MarkupExtensions;
using BriviNex.EasyOpc.UA.Integration.MarkupExtensions.Internal;
using BriviNex.EasyOpc.UA.Specification;


namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// %UA subscription parameters describing a particular kind of subscription point
    /// that determines the value attribute of the node designated by a %UA expanded node ID.
    /// </summary>
    [TypeConverter(typeof(UAAttributePointSubscribeParametersTypeConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [Serializable]
    public class UAAttributePointSubscribeParameters : Parameters, ICloneable
    {
        #region AsString Serialized Representation

        /// <summary>
        /// String representation of the <see cref="Default">Default</see> state.
        /// </summary>
        public const string DefaultAsString = "";

        #endregion


        #region Fields

        [NotNull][DebuggerBrowsable(DebuggerBrowsableState.Never)] private UAMonitoringParameters _monitoringParameters;
        [NotNull][DebuggerBrowsable(DebuggerBrowsableState.Never)] private UASubscriptionParameters _subscriptionParameters;

        #endregion

        #region Class methods

        /// <summary>
        /// The default <see cref="UAAttributePointSubscribeParameters"/> instance.
        /// </summary>
        [NotNull]
        public static UAAttributePointSubscribeParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAAttributePointSubscribeParameters>();
                return new UAAttributePointSubscribeParameters();
            }
        }

        /// <summary>
        /// Gets the monitoring parameters representing the default state.
        /// </summary>
        [NotNull]
        public static UAMonitoringParameters DefaultMonitoringParameters
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
                return UAMonitoringParameters.Default;
            }
        }

        /// <summary>
        /// Gets the subscription parameters representing the default state.
        /// </summary>
        [NotNull]
        public static UASubscriptionParameters DefaultSubscriptionParameters
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();
                return UASubscriptionParameters.Default;
            }
        }

        #endregion


        #region Operator Overloadings
        // The operator overloads below cannot be obtained by inheritance.

        /// <summary>
        /// Standard equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] UAAttributePointSubscribeParameters left, [CanBeNull] UAAttributePointSubscribeParameters right)
        {
            if (ReferenceEquals(left, right))
                return true;
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            return left.Equals(right);
        }

        /// <summary>
        /// Standard inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] UAAttributePointSubscribeParameters left, [CanBeNull] UAAttributePointSubscribeParameters right)
        {
            return !(left == right);
        }

        #endregion


        #region Creation

        /// <summary>
        /// A constructor that sets all the parameters to their default values.
        /// </summary>
        public UAAttributePointSubscribeParameters()
            : this(DefaultMonitoringParameters, DefaultSubscriptionParameters)
        {
        }

        /// <summary>
        /// A constructor that copies parameter values from another instance (otherwise using default values).
        /// </summary>
#if !HAVE_BRIVINEX_CODEANALYSIS_RULES
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
#endif
        public UAAttributePointSubscribeParameters([NotNull] UAAttributePointSubscribeParameters parameters)
            : this(new UAMonitoringParameters(parameters.MonitoringParameters), new UASubscriptionParameters(parameters.SubscriptionParameters))
        {
            ContractUtils.RequiresNotNull(parameters, "parameters");
        }

        /// <summary>
        /// A constructor that sets the monitoring parameters, and additionally sets all other parameters to their default values.
        /// </summary>
        public UAAttributePointSubscribeParameters([NotNull] UAMonitoringParameters monitoringParameters)
            : this(monitoringParameters, DefaultSubscriptionParameters)
        {
            ContractUtils.RequiresNotNull(monitoringParameters, "monitoringParameters");
        }

        /// <summary>
        /// A constructor that sets all the parameters to specific values.
        /// </summary>
        public UAAttributePointSubscribeParameters([NotNull] UAMonitoringParameters monitoringParameters, [NotNull] UASubscriptionParameters subscriptionParameters)
        {
            ContractUtils.RequiresNotNull(monitoringParameters, "monitoringParameters");
            ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
            _monitoringParameters = monitoringParameters;
            _subscriptionParameters = subscriptionParameters;
        }

#endregion


        #region Public Properties

        /// <summary>
        /// Contains new monitoring parameters (such as the sampling interval, and optional data change filter).
        /// </summary>
        [Description("Contains new monitoring parameters (such as the sampling interval, and optional data change filter).")]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UAMonitoringParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAMonitoringParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UAMonitoringParameters MonitoringParameters
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
                return _monitoringParameters;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _monitoringParameters = value;
            }
        }

        /// <summary>
        /// Contains new subscription parameters (such as the publishing interval).
        /// </summary>
        [Description("Contains new subscription parameters (such as the publishing interval).")]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UASubscriptionParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UASubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        public UASubscriptionParameters SubscriptionParameters
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();
                return _subscriptionParameters;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _subscriptionParameters = value;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        [NotNull]
        public UAAttributePointSubscribeParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<UAAttributePointSubscribeParameters>();

            return (UAAttributePointSubscribeParameters)ParametersUtilities.CreateClone(this);
        }
        #endregion


        #region Private Methods (Equality and Hashing)

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UAAttributePointSubscribeParameters) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                return MonitoringParameters.GetHashCode() ^
                       SubscriptionParameters.GetHashCode();
            }
        }

        #endregion


        #region Overrides

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{{{0}}}, {{{1}}}", MonitoringParameters, SubscriptionParameters);
        }

        #endregion


        #region ICloneable Members

        // Explicit interface member implementation makes the Clone() method typed, while fulfilling the ICloneable interface.
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion


        #region Private Methods (Equality)

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// True if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
#if !HAVE_BRIVINEX_CODEANALYSIS_RULES
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
#endif
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] UAAttributePointSubscribeParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return MonitoringParameters == other.MonitoringParameters &&
                   SubscriptionParameters == other.SubscriptionParameters;
        }
        #endregion


        #region Public Methods (PropertyGridEx Support)

        protected void ResetMonitoringParameters()
        {
            MonitoringParameters = DefaultMonitoringParameters;
        }

        protected bool ShouldSerializeMonitoringParameters()
        {
            return MonitoringParameters != DefaultMonitoringParameters;
        }

        protected void ResetSubscriptionParameters()
        {
            SubscriptionParameters = DefaultSubscriptionParameters;
        }

        protected bool ShouldSerializeSubscriptionParameters()
        {
            return SubscriptionParameters != DefaultSubscriptionParameters;
        }

        #endregion


        #region Contract Invariants

        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_monitoringParameters != null);
            Contract.Invariant(_subscriptionParameters != null);
        }
        #endregion
    }
}
