namespace BriviNex.EasyOpc.UA
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.InteropServices;

	using JetBrains.Annotations;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.AddressSpace;

	/// <summary>
	/// Provides opcua type-specific converting functionality for UA identifiers.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	[ComVisible(false)]
	public class UAIdentifierConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Determines whether this converter can convert the object to the specified type.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context that can be used to extract additional
		/// information about the environment from which this converter is invoked.
		/// </param>
		/// <param name="destinationType">
		/// The <see cref="T:System.Type"/> to which the value should be converted.
		/// </param>
		/// <returns>
		/// <c>true</c> if this converter can perform the conversion; otherwise, <c>false</c>.
		/// </returns>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context,
			Type destinationType)
		{
			// String output is always claimed, because ConvertTo below formats strings itself
			// instead of relying on ExpandableObjectConverter.
			if (destinationType == typeof(string))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the given object to the type of this converter, using the specified
		/// context and culture information.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context that can be used to extract additional
		/// information about the environment from which this converter is invoked.
		/// </param>
		/// <param name="culture">
		/// The <see cref="T:System.Globalization.CultureInfo"/> to use as the current culture.
		/// </param>
		/// <param name="value">
		/// The <see cref="T:System.Object"/> to convert.
		/// </param>
		/// <returns>
		/// An <see cref="T:System.Object"/> that represents the converted <paramref name="value"/>.
		/// </returns>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Only an actual string is checked, since other input types fall through to the base
			// converter.
			var valueString = value as string;
			// Empty text turns into a null identifier, so a cleared grid cell means "no
			// identifier" rather than an empty object.
			if (valueString != null && valueString == string.Empty)
				return null;
			// Non-empty text goes to the base converter, which has no string parsing of its own
			// and is expected to throw NotSupportedException.
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts the given value object to the specified type, using the specified context
		/// and culture information.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context that can be used to extract additional
		/// information about the environment from which this converter is invoked.
		/// </param>
		/// <param name="culture">
		/// The <see cref="T:System.Globalization.CultureInfo"/> to use as the current culture.
		/// </param>
		/// <param name="value">
		/// The <see cref="T:System.Object"/> to convert.
		/// </param>
		/// <param name="destinationType">
		/// The <see cref="T:System.Type"/> to convert the <paramref name="value"/> parameter to.
		/// </param>
		/// <returns>
		/// An <see cref="T:System.Object"/> that represents the converted <paramref name="value"/>.
		/// </returns>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
			[CanBeNull] object value, Type destinationType)
		{
			// All string formatting is left to UANodeId.GetIdentifierString, so what is shown in a
			// grid matches what the node ID type itself would print for this identifier, including
			// a null value.
			if (destinationType == typeof(string))
				return UANodeId.GetIdentifierString(value);

			// Non-string targets fall back to ExpandableObjectConverter behaviour.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
