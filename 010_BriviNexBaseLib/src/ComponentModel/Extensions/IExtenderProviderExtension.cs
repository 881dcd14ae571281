#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.BaseLib.ComponentModel.Extensions
{
	/// <summary>
	/// Contains extension methods for the <see cref="IExtenderProvider"/> interface.
	/// </summary>
	///
	[ComVisible(false)]
	public static class IExtenderProviderExtension
	{
		/// <summary>
		/// Determines the receiver type of an extender property.
		/// </summary>
		///
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		public static Type DetermineExtendeeReceiverType([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] object extendee)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(extendee, nameof(extendee));
			ContractUtils.EnsuresNotNullResult<Type>();

			// The runtime type of the extendee is passed on, so a ProvidePropertyAttribute
			// declared for a base type still matches a derived extendee.
			return extenderProvider.DetermineReceiverType(propertyName, extendee.GetType());
		}

		/// <summary>
		/// Determines the Get method of a specific extender property.
		/// </summary>
		///
		[NotNull]
		public static MethodInfo DetermineGetMethod([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type receiverType)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(receiverType, nameof(receiverType));
			ContractUtils.EnsuresNotNullResult<MethodInfo>();

			// Extender getters follow the Get<Property>(receiver) naming pattern, for example
			// "Get" + "ToolTip" gives "GetToolTip".
			var name = "Get" + propertyName;

			//! Use binding flags most similar to what Visual Designer does (see Share\Fusion\FxMgd\Source\ComponentModel\PropValDescriptor.cs)
			const BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
			// The exact signature is matched against a single receiverType parameter, and
			// non-public methods are searched as well; if no such method exists, the result is
			// null despite the non-null ensure.
			var method = extenderProvider.GetType().GetMethod(name, bindingAttr, Type.DefaultBinder, new Type[] { receiverType }, null);
			return method!;
		}

		/// <summary>
		/// Determines the receiver type of an extender property.
		/// </summary>
		///
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		public static Type DetermineReceiverType([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type extendeeType)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(extendeeType, nameof(extendeeType));
			ContractUtils.EnsuresNotNullResult<Type>();

			var propertyAttribute = extenderProvider.FindProperty(propertyName, extendeeType);
			if (propertyAttribute == null)
			{
				// This throws ArgumentException without a parameter name when no attribute with
				// this name can provide to extendeeType.
				throw new ArgumentException($"Could not determine receiver type for extender property '{propertyName}' provided by '{extendeeType}'");
			}
			// GetReceiverType can return null if the type name does not resolve; that null is
			// passed on unchanged.
			var receiverType = propertyAttribute.GetReceiverType();
			return receiverType!;
		}

		/// <summary>
		/// Determines the Set method of a specific extender property.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		public static MethodInfo DetermineSetMethod([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type receiverType, [NotNull] MethodInfo getMethod)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(receiverType, nameof(receiverType));
			ContractUtils.RequiresNotNull(getMethod, nameof(getMethod));
			ContractUtils.EnsuresNotNullResult<MethodInfo>();

			var name = "Set" + propertyName;
			// Unlike the getter lookup, this overload searches only public methods; the setter
			// signature is (receiver, value), with the value type taken from the getter's return
			// type.
			var method = extenderProvider.GetType().GetMethod(name, new Type[] { receiverType, getMethod.ReturnType });
			return method!;
		}

		/// <summary>
		/// Gets the names of the extender properties the provider can provide to the extendee.
		/// </summary>
		///
		[NotNull]
		public static IEnumerable<string> GetExtendedPropertyNames([NotNull] this IExtenderProvider extenderProvider, [NotNull] object extendee)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(extendee, nameof(extendee));

			return from ProvidePropertyAttribute attribute in extenderProvider.GetType().GetCustomAttributes(typeof(ProvidePropertyAttribute), true)
				   where attribute.CanProvideTo(extendee.GetType())
				   select attribute.PropertyName;
		}

		/// <summary>
		/// Finds the extender property that matches the specified name and extendee type, or returns null if not found.
		/// </summary>
		///
		[CanBeNull]
		public static ProvidePropertyAttribute FindProperty([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type extendeeType)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(extendeeType, nameof(extendeeType));

			// Inherited attributes are included. The name match is exact and case-sensitive, and
			// when several attributes match, the first one returned by reflection wins.
			return (from ProvidePropertyAttribute attribute in extenderProvider.GetType().GetCustomAttributes(typeof(ProvidePropertyAttribute), true)
					where attribute.PropertyName == propertyName && attribute.CanProvideTo(extendeeType)
					select attribute).FirstOrDefault();
		}

		/// <summary>
		/// Gets the extender property that matches the specified name and extendee type, or throws an exception if not found.
		/// </summary>
		///
		[NotNull]
		public static ProvidePropertyAttribute GetProperty([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type extendeeType)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(extendeeType, nameof(extendeeType));
			ContractUtils.EnsuresNotNullResult<ProvidePropertyAttribute>();

			var attribute = extenderProvider.FindProperty(propertyName, extendeeType);
			if (attribute == null)
			{
				// Unlike DetermineReceiverType, this names propertyName as the offending argument.
				throw new ArgumentException($"Extender property '{propertyName}' for extendee of type '{extendeeType}' not found.", nameof(propertyName));
			}
			return attribute;
		}

		/// <summary>
		/// Determines the Get method of a specific extender property.
		/// </summary>
		///
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static MethodInfo PropertyGetMethod([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type receiverType)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(receiverType, nameof(receiverType));

			var name = "Get" + propertyName;

			//! Use binding flags most similar to what Visual Designer does (see Share\Fusion\FxMgd\Source\ComponentModel\PropValDescriptor.cs)
			const BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
			// This returns null when there is no matching getter, instead of asserting a result.
			return extenderProvider.GetType().GetMethod(name, bindingAttr, Type.DefaultBinder, new Type[] { receiverType }, null);
		}

		/// <summary>
		/// Determines the Set method of a specific extender property.
		/// </summary>
		///
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static MethodInfo PropertySetMethod([NotNull] this IExtenderProvider extenderProvider, [NotNull] string propertyName,
			[NotNull] Type receiverType, [NotNull] Type propertyType)
		{
			ContractUtils.RequiresNotNull(extenderProvider, nameof(extenderProvider));
			ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
			ContractUtils.RequiresNotNull(receiverType, nameof(receiverType));
			ContractUtils.RequiresNotNull(propertyType, nameof(propertyType));

			var name = "Set" + propertyName;

			//! Use binding flags most similar to what Visual Designer does (see Share\Fusion\FxMgd\Source\ComponentModel\PropValDescriptor.cs)
			const BindingFlags bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
			// The setter must take exactly (receiverType, propertyType); a setter whose value
			// parameter differs in type is not found and null is returned.
			return extenderProvider.GetType().GetMethod(name, bindingAttr, Type.DefaultBinder, new Type[] { receiverType, propertyType }, null);
		}
	}
}
