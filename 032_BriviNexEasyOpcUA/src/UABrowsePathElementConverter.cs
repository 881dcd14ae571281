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
	/// Provides UA type-specific conversion for UA browse path elements.
	/// </summary>
	[ComVisible(false)]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	public class UABrowsePathElementConverter : ExpandableObjectConverter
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
			// Claiming InstanceDescriptor lets designer serialization write a browse path element
			// as a constructor call.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the given object to the type of this converter, using the specified
		/// context and culture information.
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
			// Only string input is checked here.
			var valueString = value as string;
			// A lone "/" is treated as an empty element and produces a default-constructed
			// instance. Any other text goes to the base converter.
			if (valueString != null && valueString == "/")
				return new UABrowsePathElement();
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
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecuritySafeCritical]
		public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
			[CanBeNull] object value, Type destinationType)
		{

			// A value of the wrong type throws regardless of the destination type.
			UABrowsePathElement browsePathElement = value as UABrowsePathElement;
			if ((value != null) && (browsePathElement == null))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resource1.UABrowsePathElementConverter_ConvertTo_NotAUABrowsePathElement, value.GetType()),
					"value");

			if (destinationType == typeof(InstanceDescriptor))
			{
				// Null is handled before the element is dereferenced below.
				if (value == null)
					return String.Empty;

				// This represents an element whose reference type is not implied
				if (!browsePathElement.ReferenceTypeImplied)
				{
					// An explicit reference type needs the full four-argument constructor so the
					// reference type ID and IncludeSubtypes flag survive round-tripping.
					var methodInfo1 = typeof(UABrowsePathElement).GetConstructor(new[] { typeof(UABrowsePathElementType), typeof(UAQualifiedName), typeof(UANodeId), typeof(bool) } );
					return new InstanceDescriptor(methodInfo1, new object[] { browsePathElement.ElementType, browsePathElement.TargetName, browsePathElement.ReferenceTypeId, browsePathElement.IncludeSubtypes });
				}
				else
				{
					// This represents a non-null element
					if (!browsePathElement.IsNull)
					{
						// With an implied reference type, only the element type and target name
						// are needed.
						var methodInfo1 = typeof(UABrowsePathElement).GetConstructor(new[] { typeof(UABrowsePathElementType), typeof(UAQualifiedName) });
						return new InstanceDescriptor(methodInfo1, new object[] { browsePathElement.ElementType, browsePathElement.TargetName });
					}
					else
					{
						// A null element serializes as the parameterless constructor, which is
						// expected to recreate the same null state.
						var methodInfo1 = typeof(UABrowsePathElement).GetConstructor(Type.EmptyTypes);
						return new InstanceDescriptor(methodInfo1, new object[] { });
					}
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
