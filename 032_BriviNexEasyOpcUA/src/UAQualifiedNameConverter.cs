namespace BriviNex.EasyOpc.UA
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Security;

	using JetBrains.Annotations;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.AddressSpace;

	/// <summary>
	/// Provides UA type-specific conversion for UA qualified names.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	[ComVisible(false)]
	public class UAQualifiedNameConverter : ExpandableObjectConverter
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
			// InstanceDescriptor support lets qualified names be serialized as constructor calls.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the given object to the type of this converter, using the specified context
		/// and culture information.
		/// </summary>
		/// <param name="context">
		/// An object that provides a format context, which can be used to extract additional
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
			// Empty text gives a default qualified name, so a cleared field never leaves null
			// behind.
			var valueString = value as string;
			if (valueString != null && valueString == "")
				return new UAQualifiedName();
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts a value object to the specified type, using the specified context and
		/// culture information.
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
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
			[CanBeNull] object value, Type destinationType)
		{

			// A wrong-typed value is rejected before any conversion. Null passes through.
			UAQualifiedName qualifiedName = value as UAQualifiedName;
			if ((value != null) && (qualifiedName == null))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resource1.UAQualifiedNameConverter_ConvertTo_NotAUAQualifiedName, value.GetType()),
					"value");

			if (destinationType == typeof(InstanceDescriptor))
			{
				// Null is handled before ExpandedText is read.
				if (value == null)
					return String.Empty;

				// This represents a non-null qualified name
				if (qualifiedName.ExpandedText != "")
				{
					// The namespace URI string and name are passed positionally, so their order
					// must match the (string, string) constructor.
					var methodInfo1 = typeof(UAQualifiedName).GetConstructor(new[] { typeof(string), typeof(string) });
					return new InstanceDescriptor(methodInfo1, new object[] { qualifiedName.NamespaceUriString, qualifiedName.Name });
				}
				else
				{
					var methodInfo1 = typeof(UAQualifiedName).GetConstructor(Type.EmptyTypes);
					return new InstanceDescriptor(methodInfo1, new object[] { });
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
