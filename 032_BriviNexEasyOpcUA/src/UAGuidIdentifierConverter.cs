namespace BriviNex.EasyOpc.UA
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Security;

	using JetBrains.Annotations;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.AddressSpace;

	/// <summary>
	/// Provides GUID-specific conversion for UA identifiers.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	[ComVisible(false)]
	public class UAGuidIdentifierConverter : GuidConverter
	{
		/// <summary>
		/// Returns whether this converter can convert the object to the specified destination type.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context.
		/// </param>
		/// <param name="destinationType">
		/// The type to convert the source data to.
		/// </param>
		/// <returns>
		/// <c>true</c> if successful, <c>false</c> if not successful.
		/// </returns>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override bool CanConvertTo([CanBeNull] ITypeDescriptorContext context,
			Type destinationType)
		{
			// Text is always offered as a target, whatever GuidConverter itself would report, so
			// designers can show the identifier as a string.
			if (destinationType == typeof(string))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts value to the specified type.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context.
		/// </param>
		/// <param name="culture">
		/// An object containing culture-specific information, such as the calendar used and
		/// default string format.
		/// </param>
		/// <param name="value">
		/// The object being converted.
		/// </param>
		/// <returns>
		/// An object that represents the converted value.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The "as" cast yields null for non-string input, so only a real string takes the
			// empty-text path below.
			var nameString = value as string;
			// Empty text maps to null instead of Guid.Empty, so clearing the field gives no
			// identifier. GuidConverter would not give null for empty input.
			if (nameString != null && nameString == string.Empty)
				return null;
			// Any other text, or a non-string value, is parsed by GuidConverter and can throw on
			// malformed input.
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts a value to the specified type.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context.
		/// </param>
		/// <param name="culture">
		/// An object containing culture-specific information, such as the calendar used and
		/// default string format.
		/// </param>
		/// <param name="value">
		/// The object being converted.
		/// </param>
		/// <param name="destinationType">
		/// The type to convert the source data to.
		/// </param>
		/// <returns>
		/// An other object if successful.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
			[CanBeNull] object value, Type destinationType)
		{
			// Represent the empty GUID as an empty string, only for strings, and only if the node ID is not of the GUID type
			var guidValue = value as Guid?;
			// The empty-GUID rule applies only to string output. Other targets always go to the
			// base converter unchanged.
			if (destinationType == typeof(string))
			{
				// The owning node comes from the context instance. With no context, or an instance
				// that is not a UANodeId, the rule is skipped and Guid.Empty prints in full.
				var nodeId = context == null ? null : context.Instance as UANodeId;
				// For a node whose identifier type is Guid, Guid.Empty is a real identifier and
				// must stay visible. For any other node type, an empty GUID shows as a blank
				// field.
				if (nodeId != null && (nodeId.NodeIdType != UANodeIdType.Guid) && (guidValue.HasValue))
					if (guidValue.Value == Guid.Empty)
						return string.Empty;
			}
			// For every other case, the value is formatted by GuidConverter, for example
			// "00000000-0000-0000-0000-000000000000" for Guid.Empty.
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
