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
	/// Provides opcua type-specific converting functionality for UA node IDs.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, " + AssemblyNames.UnitTestLib)]
	[ComVisible(false)]
	public class UANodeIdConverter : ExpandableObjectConverter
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
			// Claiming InstanceDescriptor allows designers to emit node IDs as constructor calls
			// in generated code.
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
			// Empty text becomes a default UANodeId, not null. The identifier converter differs
			// here, because it returns null for empty text.
			var valueString = value as string;
			if (valueString != null && valueString == "")
				return new UANodeId();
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

			// Non-UANodeId values throw an ArgumentException naming the actual type. Null passes
			// through.
			UANodeId nodeId = value as UANodeId;
			if ((value != null) && (nodeId == null))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resource1.UANodeIdConverter_ConvertTo_NotAUANodeId, value.GetType()),
					"value");

			if (destinationType == typeof(InstanceDescriptor))
			{
				// Null is handled before IsNull is read on the node below.
				if (value == null)
					return String.Empty;

				// This represents a non-null node
				if (!nodeId.IsNull)
				{
					// A non-null node is rebuilt from its namespace URI string and raw identifier.
					// The (string, object) constructor must accept every identifier kind stored in
					// Identifier.
					var methodInfo1 = typeof(UANodeId).GetConstructor(new[] { typeof(string), typeof(object) });
					return new InstanceDescriptor(methodInfo1, new object[] { nodeId.NamespaceUriString, nodeId.Identifier } );
				}
				else
				{
					// A null node maps to the parameterless constructor, matching the object
					// ConvertFrom builds from empty text.
					var methodInfo1 = typeof(UANodeId).GetConstructor(Type.EmptyTypes);
					return new InstanceDescriptor(methodInfo1, new object[] { });
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
