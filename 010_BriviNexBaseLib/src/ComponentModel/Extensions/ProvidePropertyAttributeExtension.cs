/*
 * Resolves the receiver type named by a ProvidePropertyAttribute and checks whether an extendee
 * type can take that extender property. CanProvideTo relies on GetReceiverType, so both need a
 * non-null ReceiverTypeName. A name that cannot be resolved gives a null type, and CanProvideTo
 * then returns false instead of throwing.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion

namespace BriviNex.BaseLib.ComponentModel.Extensions
{
	/// <summary>
	/// Contains extension methods for the <see cref="ProvidePropertyAttribute"/> class.
	/// </summary>
	///
	[ComVisible(false)]
	public static class ProvidePropertyAttributeExtension
	{
		/// <summary>
		/// Determines if this attribute provides for a given extendee type.
		/// </summary>
		///
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static bool CanProvideTo([NotNull] this ProvidePropertyAttribute attribute, [NotNull] Type extendeeType)
		{
			ContractUtils.RequiresNotNull(attribute, nameof(attribute));
			ContractUtils.RequiresNotNull(extendeeType, nameof(extendeeType));
			Contract.Requires<ArgumentException>(attribute.ReceiverTypeName != null, "Receiver type name must not be null.");

			var receiverType = attribute.GetReceiverType();
			// The null check turns an unresolved receiver name into false. IsAssignableFrom also
			// accepts derived and implementing extendee types, not only the exact receiver type.
			return (receiverType != null) && receiverType.IsAssignableFrom(extendeeType);
		}

		/// <summary>
		/// Gets the receiver type ("extender type").
		/// </summary>
		///
		[CanBeNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static Type GetReceiverType([NotNull] this ProvidePropertyAttribute attribute)
		{
			ContractUtils.RequiresNotNull(attribute, nameof(attribute));
			Contract.Requires<ArgumentException>(attribute.ReceiverTypeName != null, "Receiver type name must not be null.");

			// This overload of Type.GetType returns null when the name cannot be resolved instead
			// of throwing.
			return Type.GetType(attribute.ReceiverTypeName);
		}
	}
}
