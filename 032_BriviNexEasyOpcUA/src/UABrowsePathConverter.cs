namespace BriviNex.EasyOpc.UA
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;

	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Security;

	using JetBrains.Annotations;

	using BriviNex.BaseLib;
	using BriviNex.BaseLib.Testing;
	using BriviNex.EasyOpc.UA.AddressSpace;

	/// <summary>
	/// Provides UA type-specific conversion for UA browse paths.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	[ComVisible(false)]
	public class UABrowsePathConverter : ExpandableObjectConverter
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
			// InstanceDescriptor support lets designer code serialization emit a constructor call
			// for the browse path instead of failing.
			if (destinationType == typeof(InstanceDescriptor))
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
			// Only string input is checked here. Other types are passed to the base converter.
			var valueString = value as string;
			// Empty text gives a fresh default browse path, not null, so the property always holds
			// an object after editing.
			if (valueString != null && valueString == "")
				return new UABrowsePath();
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
		[SecuritySafeCritical]
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		public override object ConvertTo([CanBeNull] ITypeDescriptorContext context, [CanBeNull] CultureInfo culture,
			[CanBeNull] object value, Type destinationType)
		{
			// The type check runs before the target type is looked at, so a wrong-typed value
			// throws even when the target is string.
			UABrowsePath browsePath = value as UABrowsePath;
			if ((value != null) && (browsePath == null))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resource1.UABrowsePathConverter_ConvertTo_NotAUABrowsePath, value.GetType()),
					"value");

			// The constructor chosen must match one that UABrowsePath actually declares.
			// GetConstructor returns null if the signature is renamed or removed.
			if (destinationType == typeof(InstanceDescriptor))
			{
				// A null browse path is handled first, because the dereferences below need a
				// non-null path.
				if (value == null)
					return String.Empty;

				// This represents a non-default starting node, with zero or more elements.
				if (browsePath.StartingNodeId != UABrowsePath.DefaultStartingNodeId)
				{
					// With a non-default start and no elements, the single-argument constructor is
					// enough. This keeps generated code minimal.
					if (browsePath.Length != 0)
					{
						var methodInfo1 = typeof(UABrowsePath).GetConstructor(new [] { typeof(UANodeId), typeof(IEnumerable<UABrowsePathElement>) });
						// Elements are copied to an array so the descriptor holds a fixed snapshot
						// that the designer can write out as an array literal for the IEnumerable
						// parameter.
						return new InstanceDescriptor(methodInfo1, new object[] { browsePath.StartingNodeId, browsePath.Elements.ToArray() });
					}
					else
					{
						var methodInfo2 = typeof(UABrowsePath).GetConstructor(new [] { typeof(UANodeId) });
						return new InstanceDescriptor(methodInfo2, new object[] { browsePath.StartingNodeId });
					}
				}
				else
				{
					// This represents the default starting node, with zero or more elements.
					if (browsePath.Length != 0)
					{
						// With the default start node, the start argument is omitted and the
						// constructor is expected to supply DefaultStartingNodeId.
						var methodInfo1 = typeof(UABrowsePath).GetConstructor(new[] { typeof(IEnumerable<UABrowsePathElement>) });
						return new InstanceDescriptor(methodInfo1, new object[] { browsePath.Elements.ToArray() });
					}
					else
					{
						// A default start with no elements serializes as the parameterless
						// constructor, matching what ConvertFrom returns for empty text.
						var methodInfo1 = typeof(UABrowsePath).GetConstructor(Type.EmptyTypes);
						return new InstanceDescriptor(methodInfo1, new object[] { });
					}
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
