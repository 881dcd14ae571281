/*
 * Reads and writes one field, property or method of a fixed object through reflection, as a
 * linking target. GetValue and SetValue first pick the member's data type for the direction of
 * access. They then read or write through the MemberInfo extensions and convert between that type
 * and the caller's type with the base class helpers. A failure in the access or conversion is
 * rethrown as a TargetAccessException that carries this target and the original exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Extensions;
using BriviNex.BaseLib.Reflection.Extensions;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using BriviNex.BaseLib.Diagnostics.Contracts;
#pragma warning disable 1591
namespace BriviNex.BaseLib.ComponentModel.Linking
{
	[CLSCompliant(true)]
	[ComVisible(false)]
	public class ObjectMemberLinkingTarget : LinkingTarget
	{
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		public ObjectMemberLinkingTarget(
			[NotNull] Type targetType,
			[NotNull] Object targetObject,
			[NotNull] MemberInfo memberInfo
			) : base(targetType)
		{
			#region Contract
			ContractUtils.RequiresNotNull(targetType, "targetType");
			ContractUtils.RequiresNotNull(targetObject, "targetObject");
			ContractUtils.RequiresNotNull(memberInfo, "memberInfo");
			#endregion Contract

			MemberInfo = memberInfo;
			TargetObject = targetObject;
		}

		[NotNull]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[Description("The member being targeted.")]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		public MemberInfo MemberInfo { get; private set; }

		[NotNull]
		[Description("The object being targeted.")]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
		public Object TargetObject { get; private set; }

		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public override Object GetValue([NotNull] Type dataType)
		{
			// Passing false asks for the type used when reading; it is computed outside the try,
			// so an exception here is not wrapped.
			Type memberDataType = DetermineMemberDataType(false);

			try
			{
				Object memberValue = MemberInfo.GetValue(TargetObject, null);
				return ConvertFromTarget(memberValue, memberDataType, dataType);
			}
			catch (Exception exception)
			{
				// The message names the member and the runtime type of the target object.
				string message = String.Format(CultureInfo.CurrentCulture, Resource1.ObjectMemberLinkingTarget_GetValue_Failure, MemberInfo, TargetObject.GetType());
				throw new TargetAccessException(message, exception, this);
			}
		}

		public override void SetValue([NotNull] Type dataType, [CanBeNull] Object value)
		{
			// Passing true asks for the type used when writing into the member.
			Type memberDataType = DetermineMemberDataType(true);

			try
			{
				// The value is converted before the member is written, so a conversion failure
				// leaves the target unchanged.
				Object memberValue = ConvertToTarget(value, dataType, memberDataType);
				MemberInfo.SetValue(TargetObject, memberValue, null);
			}
			catch (Exception exception)
			{
				string message = String.Format(CultureInfo.CurrentCulture, Resource1.ObjectMemberLinkingTarget_SetValue_Failure, MemberInfo, TargetObject.GetType());
				throw new TargetAccessException(message, exception, this);
			}
		}

		[NotNull]
		public override string ToString()
		{
			return MemberInfo.Name;
		}

		/// <summary>
		/// Picks the type to convert to or from, by member kind and direction. For example, a
		/// readonly int field gives int for reads and typeof(void) for writes.
		/// </summary>
		[NotNull]
		protected Type DetermineMemberDataType(bool input)
		{
			#region Contract
			ContractUtils.EnsuresNotNullResult<Type>();
			#endregion Contract

			var fieldInfo = (MemberInfo as FieldInfo);
			if (fieldInfo != null)
			{
				// Readonly fields report their field type for reading and typeof(void) for writing.
				if ((fieldInfo.Attributes & FieldAttributes.InitOnly) != 0)
				{
					return input ? typeof(void) : fieldInfo.FieldType;
				}
				// A writable field uses its field type in both directions.
				return fieldInfo.FieldType;
			}
			var propertyInfo = (MemberInfo as PropertyInfo);
			if (propertyInfo != null)
			{
				#region Contract
				ContractUtils.RequiresNotNull(propertyInfo, "dataTargetInfo");
				#endregion Contract

				if (input)
				{
					// When writing to an indexed property, the type of its first index parameter
					// is returned ahead of the property type, so a write to this[string] reports
					// string.
					ParameterInfo parameterInfo = propertyInfo.GetIndexParameters().GetOptionalValue(0);
					if (parameterInfo != null)
					{
						return parameterInfo.ParameterType;
					}
				}

				if (propertyInfo.CanWrite)
				{
					return propertyInfo.PropertyType;
				}

				// A read-only property reports its property type when reading and typeof(void)
				// when writing.
				return input ? typeof(void) : propertyInfo.PropertyType;
			}
			{
				#region Contract
				// Debug.Fail only acts in debug builds; in other builds the code below still runs
				// for any member that is neither a field nor a property.
				Debug.Fail("This code should never be reached.");
				#endregion Contract
				// The cast throws InvalidCastException for any other member kind, such as an event
				// or a constructor.
				var methodInfo = (MethodInfo)MemberInfo;
				ParameterInfo parameterInfo0 = methodInfo.GetParameters().GetOptionalValue(0);
				if (parameterInfo0 != null)
				{
					// A by-reference or array first parameter yields its element type, so ref int
					// and int[] both give int; a plain int parameter has no element type and falls
					// through.
					Type elementType = parameterInfo0.ParameterType.GetElementType();
					if (elementType != null) return elementType;
				}
				// Without a usable first parameter the return type is used; a parameterless method
				// returning string gives string.
				return methodInfo.ReturnType;
			}
		}

		#region Contract
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[UsedImplicitly, ContractInvariantMethod]
		private void ObjectInvariant()
		{
			Contract.Invariant(MemberInfo != null);
			Contract.Invariant(TargetObject != null);
		}
		#endregion Contract

	} // class ObjectMemberLinkingTarget

} // namespace BriviNex.BaseLib.ComponentModel.Linking
#pragma warning restore 1591
