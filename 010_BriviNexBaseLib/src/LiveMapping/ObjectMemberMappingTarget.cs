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
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Reflection.Extensions;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents a <see cref="LiveMapping"/> target that maps the values onto specified <see cref="MemberInfo"/>.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public partial class ObjectMemberMappingTarget : MappingTarget
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectMemberMappingTarget"/> class.
        /// </summary>
        /// <param name="targetType">The type of the target.</param>
        /// <param name="targetObject">The object targeted.</param>
        /// <param name="memberInfo">The member information.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public ObjectMemberMappingTarget([NotNull] Type targetType, [NotNull] object targetObject, [NotNull] MemberInfo memberInfo)
            : base(targetType)
        {
            // A non-null target type is required, which is stricter than the base class.
            ContractUtils.RequiresNotNull(targetType, "targetType");
            ContractUtils.RequiresNotNull(targetObject, "targetObject");
            ContractUtils.RequiresNotNull(memberInfo, "memberInfo");

            // The member is not checked against the target object's type at this point. A mismatch
            // shows up only later, when GetValue fails.
            TargetObject = targetObject;
            MemberInfo = memberInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectMemberMappingTarget"/> class.
        /// </summary>
        /// <param name="valueTarget">The value target.</param>
        /// <exception cref="ArgumentNullException"><paramref name="valueTarget"/> is null.</exception>
        /// <exception cref="ArgumentException">
        ///   <para><see cref="ValueTarget.ComponentType"/> is null.</para>
        ///   <para>-or-</para>
        ///   <para><see cref="ValueTarget.TargetComponent"/> is null.</para>
        ///   <para>-or-</para>
        ///   <para><see cref="ValueTarget.ExtenderProvider"/> is not null.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public ObjectMemberMappingTarget([NotNull] ValueTarget valueTarget)
            : this(valueTarget.ComponentType, valueTarget.ObjectMemberOwner(), valueTarget.ObjectMemberInfo())
        {
            // The this(...) call runs first and reads valueTarget, so a null valueTarget fails
            // before this check.
            ContractUtils.RequiresNotNull(valueTarget, "valueTarget");
            Contract.Requires<ArgumentException>(valueTarget.ComponentType != null, Resource1.ObjectMemberMappingTarget_ValueTarget_ComponentType_Null);
            Contract.Requires<ArgumentException>(valueTarget.TargetComponent != null, Resource1.ObjectMemberMappingTarget_ValueTarget_TargetComponent_Null);
            // A value target that has an extender provider is meant for
            // ExtenderPropertyMappingTarget and is rejected here.
            Contract.Requires<ArgumentException>(valueTarget.ExtenderProvider == null, Resource1.ObjectMemberMappingTarget_ValueTarget_ExtenderProvider_NotNull);
        }
        #endregion // Construction

        #region Public Properties

        /// <summary>
        /// The member being targeted.
        /// </summary>
        [Description("The member being targeted.")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public MemberInfo MemberInfo { get; private set; }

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
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        public override object GetValue([NotNull] Type dataType)
        {
            // Determine the type of the member
            var memberDataType = DetermineMemberDataType();

            // Get value, no conversion.
            try
            {
                // The member is read through the reflection extension with a null index, so
                // indexed members are not supported through this call.
                var targetValue = MemberInfo.GetValue(TargetObject, null);
                // Convert the value and format it, if needed
                return ConvertFromTarget(targetValue, memberDataType, dataType);
            }
            catch (Exception exception)
            {
                // Read failures and conversion failures are both wrapped together with this
                // target.
                throw new TargetAccessException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        Resource1.ObjectMemberMappingTarget_GetValue_Failure,
                        MemberInfo,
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
            // The member name serves as the display text for this target.
            return MemberInfo.Name;
        }

        #endregion // Public Methods

        #region Protected Methods

        /// <summary>
        /// Determines the type of this member info.
        /// </summary>
        [NotNull]
        protected Type DetermineMemberDataType()
        {
            // The result is declared non-null, and GetValue passes it on as the source type for
            // conversion.
            ContractUtils.EnsuresNotNullResult<Type>();
            var fieldInfo = MemberInfo as FieldInfo;
            if (fieldInfo != null)
                return fieldInfo.FieldType;
            var propertyInfo = MemberInfo as PropertyInfo;
            if (propertyInfo != null)
                return propertyInfo.PropertyType;
            // A method is invoked with the value, so its parameter gives the data type.
            var methodInfo = MemberInfo as MethodInfo;
            if (methodInfo != null)
                return (methodInfo.GetParameters().Length != 0) ? methodInfo.GetParameters()[0].ParameterType : methodInfo.ReturnType;
            return typeof(void);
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
            // These invariants follow from the constructor checks and the private setters.
            Contract.Invariant(MemberInfo != null);
            Contract.Invariant(TargetObject != null);
        }

        #endregion // Private Methods
    }
}
