using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents an extender property target.
    /// </summary>
    /// <remarks>
    /// This class is generic in the sense that it defines the extender provider and
    /// the extendee by using the <see cref="TargetObject"/> property.
    /// The advanced developer can therefore use this own extender proveder in order to target
    /// a user-defined extender property even it the target object is not normally extended
    /// by the particular extender provider.
    /// </remarks>
    [ComVisible(false)]
    public class ExtenderPropertyMappingTarget : MappingTarget
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtenderPropertyMappingTarget"/> class.
        /// </summary>
        /// <param name="targetType">The type of the target.</param>
        /// <param name="targetObject">The object targeted.</param>
        /// <param name="extenderProvider">The provider.</param>
        /// <param name="extenderPropertyName">The extender name of the property.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public ExtenderPropertyMappingTarget([NotNull] Type targetType, [NotNull] object targetObject, [NotNull] IExtenderProvider extenderProvider, [NotNull] string extenderPropertyName)
            : base(targetType)
        {
            // Unlike the base class, this target requires a non-null target type.
            ContractUtils.RequiresNotNull(targetType, "targetType");
            ContractUtils.RequiresNotNull(targetObject, "targetObject");
            ContractUtils.RequiresNotNull(extenderProvider, "extenderProvider");
            ContractUtils.RequiresNotNull(extenderPropertyName, "extenderPropertyName");

            // All three stored values are required, because GetValue and SetValue use each of them
            // on every call.
            TargetObject = targetObject;
            ExtenderProvider = extenderProvider;
            ExtenderPropertyName = extenderPropertyName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtenderPropertyMappingTarget"/> class.
        /// </summary>
        /// <param name="valueTarget">The value target.</param>
        /// <exception cref="ArgumentNullException"><paramref name="valueTarget"/> is null.</exception>
        /// <exception cref="ArgumentException">
        ///   <para><see cref="ValueTarget.ComponentType"/> is null.</para>
        ///   <para>-or-</para>
        ///   <para><see cref="ValueTarget.TargetComponent"/> is null.</para>
        ///   <para>-or-</para>
        ///   <para><see cref="ValueTarget.ExtenderProvider"/> is null.</para>
        ///   <para>-or-</para>
        ///   <para><see cref="ValueTarget.TargetMember"/> is null.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ExtenderPropertyMappingTarget([NotNull] ValueTarget valueTarget)
            : this(valueTarget.ComponentType, valueTarget.TargetComponent, valueTarget.ExtenderProvider, valueTarget.TargetMember)
        {
            // The values from valueTarget are read in the this(...) call before these checks run.
            // A null valueTarget therefore fails there first, and null members reach the chained
            // constructor's own null checks.
            ContractUtils.RequiresNotNull(valueTarget, "valueTarget");
            Contract.Requires<ArgumentException>(valueTarget.ComponentType != null, Resource1.ExtenderPropertyMappingTarget_ValueTarget_ComponentType_Null);
            Contract.Requires<ArgumentException>(valueTarget.TargetComponent != null, Resource1.ExtenderPropertyMappingTarget_ValueTarget_TargetComponent_Null);
            Contract.Requires<ArgumentException>(valueTarget.ExtenderProvider != null, Resource1.ExtenderPropertyMappingTarget_ValueTarget_ExtenderProvider_Null);
            // TargetMember is used as the extender property name.
            Contract.Requires<ArgumentException>(valueTarget.TargetMember != null, "Target member must not be null.");
        }

        #endregion // Construction

        #region Public Properties

        /// <summary>
        /// The name of extender property.
        /// </summary>
        [Description("The name of extender property.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public string ExtenderPropertyName { get; private set; }

        /// <summary>
        /// The extender provider that implements the property.
        /// </summary>
        [Description("The extender provider that implements the property.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public IExtenderProvider ExtenderProvider { get; private set; }

        /// <summary>
        /// The object being targeted.
        /// </summary>
        [Description("The object being targeted.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        public object TargetObject { get; private set; }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Returns data from the target, converted to the specified type.
        /// </summary>
        /// <param name="dataType">Target data conversion type.</param>
        public override object GetValue(Type dataType)
        {
            // Determine the Get method.
            MethodInfo getMethod;
            // The receiver type is resolved from the property name and the target object on every
            // call. Nothing is cached, so a change to the provider's methods is picked up.
            Type receiverType;
            try
            {
                // Only ExtenderProviderException is translated here. Any other exception from the
                // lookup passes through unwrapped.
                receiverType = ExtenderProvider.DetermineExtendeeReceiverType(ExtenderPropertyName, TargetObject);
                getMethod = ExtenderProvider.DetermineGetMethod(ExtenderPropertyName, receiverType);
            }
            catch (ExtenderProviderException exception)
            {
                // The lookup failure is wrapped with this target attached, so the caller can tell
                // which mapping failed.
                throw new TargetAccessException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        "Cannot determine Get method for extender property '{0}' of target type '{1}'. The inner exception contains details about the problem.",
                        ExtenderPropertyName,
                        TargetObject.GetType()),
                    exception, this);
            }

            // Determine the "storage type" of the property
            var memberDataType = DetermineMemberDataType(getMethod);

            // Get value, no conversion.
            try
            {
                // The extender getter is invoked on the provider with the target object as its
                // only argument, in the form GetX(target).
                var targetValue = getMethod.Invoke(ExtenderProvider, new[] { TargetObject });
                // Convert the value and format it, if needed
                return ConvertFromTarget(targetValue, memberDataType, dataType);
            }
            catch (Exception exception)
            {
                // Any failure in the invocation or in the conversion is reported as a
                // TargetAccessException. Reflection invocation failures therefore arrive wrapped
                // twice, since reflection wraps them first.
                throw new TargetAccessException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        Resource1.ExtenderPropertyMappingTarget_GetValue_Failure,
                        getMethod,
                        TargetObject.GetType()
                        ),
                    exception, this);
            }
        }


        /// <summary>
        /// Sets data to the target, given the data and their type.
        /// </summary>
        /// <param name="dataType">Type of the data for the conversion. This is the type after source conversion.</param>
        /// <param name="value">Data for the conversion. This is the value after source conversion.</param>
        public override void SetValue(Type dataType, object value)
        {
            // Determine the Set method.
            MethodInfo getMethod, setMethod;
            // Finding the setter needs the getter as well, because DetermineSetMethod takes it as
            // an argument.
            Type receiverType;
            try
            {
                // These lookups mirror GetValue. The resolution steps must stay in the same order,
                // since each one depends on the previous result.
                receiverType = ExtenderProvider.DetermineExtendeeReceiverType(ExtenderPropertyName, TargetObject);
                getMethod = ExtenderProvider.DetermineGetMethod(ExtenderPropertyName, receiverType);
                setMethod = ExtenderProvider.DetermineSetMethod(ExtenderPropertyName, receiverType, getMethod);
            }
            catch (ExtenderProviderException exception)
            {
                throw new TargetAccessException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        "Cannot determine Set method for extender property '{0}' of target type '{1}'. The inner exception contains details about the problem.",
                        ExtenderPropertyName,
                        TargetObject.GetType()),
                    exception, this);
            }

            // Determine the "storage type" of the property
            var memberDataType = DetermineMemberDataType(getMethod);

            // The value is converted before the setter is invoked. If the conversion fails, the
            // provider is never called and the target stays unchanged.
            try
            {
                // Convert the value to the target type.
                var targetValue = ConvertToTarget(value, dataType, memberDataType);
                // Set value, no conversion.
                setMethod.Invoke(ExtenderProvider, new[] { TargetObject, targetValue });
            }
            catch (Exception exception)
            {
                // Conversion failures and setter failures are both wrapped in the same exception
                // type.
                throw new TargetAccessException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        Resource1.ExtenderPropertyMappingTarget_SetValue_Failure,
                        setMethod,
                        TargetObject.GetType()
                        ),
                    exception, this);
            }
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.</returns>
        [NotNull]
        public override string ToString()
        {
            // The property name serves as the display text for this target.
            return ExtenderPropertyName;
        }

        #endregion // Public Methods

        #region Protected Methods

        /// <summary>
        /// Determines the type of the member.
        /// </summary>
        /// <param name="getMethod">The get method.</param>
        [NotNull]
        protected Type DetermineMemberDataType([NotNull] MethodInfo getMethod)
        {
            // The member type is derived from the getter, so the getter and the setter must agree
            // on the type.
            ContractUtils.RequiresNotNull(getMethod, "getMethod");
            ContractUtils.EnsuresNotNullResult<Type>();

            return getMethod.ReturnType;
        }

        #endregion // Protected Methods

        #region Private Methods

        /// <summary>
        /// Defines the conditions that hold for the object.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void ObjectInvariant()
        {
            // All three invariants follow from the constructor checks and the private setters.
            Contract.Invariant(ExtenderPropertyName != null);
            Contract.Invariant(ExtenderProvider != null);
            Contract.Invariant(TargetObject != null);
        }

        #endregion // Private Methods
    }
}
