/*
 * Turns an empty string into a new default AENodeDescriptor for designers and property grids, and
 * hands every other value to the ExpandableObjectConverter base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
	/// <summary>
	/// Helps to convert <see cref="AENodeDescriptor"/> instances to other representations
	/// via <see cref="TypeConverter"/> mechanism.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[ComVisible(false)]
	public class AENodeDescriptorConverter: ExpandableObjectConverter
	{
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
			object value)
		{
			// Only an exact empty string matches; null and whitespace-only text go to the base
			// converter.
			if (value is string && (string)value == "")
			{
				// Each call returns a fresh instance, so callers never share one.
				return new AENodeDescriptor();
			}

			// The inherited TypeConverter conversion throws NotSupportedException for values it
			// cannot convert.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
