/*
 * Presents several read point services as one read point service, built on the generic compositor
 * base for IReadPointService. Creating a reader either hands off to a single underlying service,
 * when the base's SingleInterface returns one, or wraps this compositor in a CompositePointReader.
 * The per-point queries Succeeded, GetArgumentsType and GetParametersType each ask GetInterface
 * for the service matching the given point and forward the same arguments to it unchanged. Their
 * answers therefore come from that one chosen service.
 */
using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Testing;

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace BriviNex.BaseLib.Connectivity.Point.Composition
{
	/// <summary>
	///   Component that provides services from several components.
	/// </summary>
	#region Tests

	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	#endregion
	#region IntelliSense Support

	[ComVisible(false)]
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	#endregion
	[CLSCompliant(true)]
	public class ReadPointServiceCompositor : OperatePointServiceCompositor<IReadPointService>, IReadPointService
	{
		#region IReadPointService Members

		/// <summary>
		///   Creates an instance of an object that reads point values.
		/// </summary>
		public IPointReader CreateReader()
		{
			// SingleInterface is read once into a local, so the null test and the delegated call
			// below both see the same value.
			IReadPointService singleInterface = SingleInterface;
			// When there is no single service, the reader is a composite that is handed this
			// compositor rather than any underlying service.
			if (singleInterface == null)
				return new CompositePointReader(this);

			// With a single service available, its own reader is returned directly, with no
			// composite layer around it.
			return singleInterface.CreateReader();
		}

		public bool Succeeded([CanBeNull] object point, object arguments)
		{
			// The point is used twice: once to choose the service and once as input to that
			// service's own Succeeded check.
			return GetInterface(point).Succeeded(point, arguments);
		}

		public Type GetArgumentsType([CanBeNull] object point)
		{
			// The arguments type is whatever the service chosen for this point reports; the
			// compositor adds no type of its own.
			return GetInterface(point).GetArgumentsType(point);
		}

		public Type GetParametersType([CanBeNull] object point)
		{
			// The parameters type also comes unchanged from the per-point service, so it matches
			// the service that handles the point.
			return GetInterface(point).GetParametersType(point);
		}
		#endregion
	}
}
