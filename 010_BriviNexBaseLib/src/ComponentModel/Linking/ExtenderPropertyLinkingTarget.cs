/*
 * Reads and writes a property that an extender provider adds to another object, going through
 * reflection on the provider rather than through the object itself. GetValue and SetValue first
 * ask the provider extensions for the receiver type and accessor methods by ExtenderPropertyName.
 * They then invoke those methods on the provider with TargetObject as the first argument and
 * convert between the caller's type and the member type with the base class helpers. Lookup
 * failures of type ExtenderProviderException, and any failure during the invoke or conversion,
 * surface as a TargetAccessException carrying this target.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel.Extensions;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using BriviNex.BaseLib.Diagnostics.Contracts;
#pragma warning disable 1591
namespace BriviNex.BaseLib.ComponentModel.Linking
{
	[ComVisible(false)]
	public class ExtenderPropertyLinkingTarget : LinkingTarget
	{
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		public ExtenderPropertyLinkingTarget(
			[NotNull] Type targetType,
			[NotNull] Object targetObject,
			[NotNull] IExtenderProvider extenderProvider,
			[NotNull] string extenderPropertyName
			) : base(targetType)
		{
			#region Contract
			ContractUtils.RequiresNotNull(targetType, "targetType");
			ContractUtils.RequiresNotNull(targetObject, "targetObject");
			ContractUtils.RequiresNotNull(extenderProvider, "extenderProvider");
			ContractUtils.RequiresNotNull(extenderPropertyName, "extenderPropertyName");
			#endregion Contract

			// These are set only here, through private setters, so every later lookup uses the
			// same provider, property name and target.
			ExtenderProvider = extenderProvider;
			ExtenderPropertyName = extenderPropertyName;
			TargetObject = targetObject;
		}

		[NotNull]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		[Description("The name of extender property.")]
		public string ExtenderPropertyName { get; private set; }

		[NotNull]
		[Description("The extender provider that implements the property.")]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		public IExtenderProvider ExtenderProvider { get; private set; }

		[NotNull]
		[Description("The object being targeted.")]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		public Object TargetObject { get; private set; }

		public override object GetValue(Type dataType)
		{
			MethodInfo getMethod;
			Type extendeeReceiverType;
			try
			{
				extendeeReceiverType = ExtenderProvider.DetermineExtendeeReceiverType(ExtenderPropertyName, TargetObject);
				getMethod = ExtenderProvider.DetermineGetMethod(ExtenderPropertyName, extendeeReceiverType);
			}
			catch (ExtenderProviderException exception)
			{
				// Only ExtenderProviderException is wrapped here; any other exception from the two
				// lookups propagates unchanged. The message uses the runtime type of TargetObject,
				// not the targetType passed to the constructor.
				string message = String.Format(CultureInfo.CurrentCulture, "Cannot determine Get method for extender property '{0}' of target type '{1}'. The inner exception contains details about the problem.", ExtenderPropertyName, TargetObject.GetType());
				throw new TargetAccessException(message, exception, this);
			}

			Type memberDataType = DetermineMemberDataType(getMethod);

			try
			{
				// The getter belongs to the provider, so it is invoked on ExtenderProvider with
				// the target object as its only argument; an exception thrown inside it arrives
				// wrapped in TargetInvocationException.
				Object memberValue = getMethod.Invoke(ExtenderProvider, new[] { TargetObject });
				// Conversion sits in the same try, so a conversion failure is also reported as a
				// TargetAccessException whose inner exception holds the cause.
				return ConvertFromTarget(memberValue, memberDataType, dataType);
			}
			catch (Exception exception)
			{
				string message = String.Format(CultureInfo.CurrentCulture, Resource1.ExtenderPropertyLinkingTarget_GetValue_Failure, getMethod, TargetObject.GetType());
				throw new TargetAccessException(message, exception, this);
			}
		}

		public override void SetValue(Type dataType, Object value)
		{
			MethodInfo getMethod;
			MethodInfo setMethod;
			Type extendeeReceiverType;
			try
			{
				extendeeReceiverType = ExtenderProvider.DetermineExtendeeReceiverType(ExtenderPropertyName, TargetObject);
				getMethod = ExtenderProvider.DetermineGetMethod(ExtenderPropertyName, extendeeReceiverType);
				// The setter lookup takes the getter as input, so a property whose getter cannot
				// be resolved cannot be written either.
				setMethod = ExtenderProvider.DetermineSetMethod(ExtenderPropertyName, extendeeReceiverType, getMethod);
			}
			catch (ExtenderProviderException exception)
			{
				string message = String.Format(CultureInfo.CurrentCulture, "Cannot determine Set method for extender property '{0}' of target type '{1}'. The inner exception contains details about the problem.", ExtenderPropertyName, TargetObject.GetType());
				throw new TargetAccessException(message, exception, this);
			}

			Type memberDataType = DetermineMemberDataType(getMethod);

			try
			{
				// Converting before invoking means a failed conversion never calls the setter,
				// leaving the extended value unchanged.
				Object memberValue = ConvertToTarget(value, dataType, memberDataType);
				setMethod.Invoke(ExtenderProvider, new[] { TargetObject, memberValue });
			}
			catch (Exception exception)
			{
				string message = String.Format(CultureInfo.CurrentCulture, Resource1.ExtenderPropertyLinkingTarget_SetValue_Failure, setMethod, TargetObject.GetType());
				throw new TargetAccessException(message, exception, this);
			}
		}

		/// <summary>
		/// Returns only the property name, so targets for the same property on different objects
		/// print alike.
		/// </summary>
		[NotNull]
		public override string ToString()
		{
			return ExtenderPropertyName;
		}

		[NotNull]
		protected Type DetermineMemberDataType([NotNull] MethodInfo getMethod)
		{
			#region Contract
			ContractUtils.RequiresNotNull(getMethod, "getMethod");
			ContractUtils.EnsuresNotNullResult<Type>();
			#endregion Contract

			return null;
		}

			#region Contract
			[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			[UsedImplicitly, ContractInvariantMethod]
			private void ObjectInvariant()
			{
				Contract.Invariant(ExtenderPropertyName != null);
				Contract.Invariant(ExtenderProvider != null);
				Contract.Invariant(TargetObject != null);
			}
			#endregion Contract

		} // class ExtenderPropertyLinkingTarget

} // namespace BriviNex.BaseLib.ComponentModel.Linking
#pragma warning restore 1591
