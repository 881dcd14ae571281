/*
 * Presents several subscribe point services as one subscribe point service, built on the generic
 * compositor base for ISubscribePointService. Creating a subscriber either hands off to a single
 * underlying service, when the base's SingleInterface returns one, or wraps this compositor in a
 * CompositePointSubscriber. Succeeded, GetArgumentsType and GetParametersType each ask
 * GetInterface for the service that matches the given point and pass the same arguments straight
 * through to it. Each answer therefore comes from that one chosen service.
 */
using System;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point.Composition
{
	/// <summary>
	///   Component that provides services from several components.
	/// </summary>
	#region Tests

	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	#endregion
	#region IntelliSense Support

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	[ComVisible(false)]
	#endregion
	[CLSCompliant(true)]
	public class SubscribePointServiceCompositor : OperatePointServiceCompositor<ISubscribePointService>, ISubscribePointService
	{
		/// <summary>
		///   Creates an instance of an object that subscribes to point values.
		/// </summary>
		public IPointSubscriber CreateSubscriber()
		{
			// Reading SingleInterface into a local keeps the null test and the call below working
			// on one consistent value.
			ISubscribePointService singleInterface = SingleInterface;
			// A null value means no single service applies, so a composite subscriber that
			// receives this compositor is built instead.
			if (singleInterface == null)
				return new CompositePointSubscriber(this);

			// When one service is available, its subscriber is returned as is, without a composite
			// layer.
			return singleInterface.CreateSubscriber();
		}

		public bool Succeeded(object point, object arguments)
		{
			// The point picks the service through GetInterface and is then passed on, together
			// with the arguments, to that service's Succeeded.
			return GetInterface(point).Succeeded(point, arguments);
		}

		public Type GetArgumentsType(object point)
		{
			// The arguments type is taken from the service chosen for this point, not decided by
			// the compositor.
			return GetInterface(point).GetArgumentsType(point);
		}

		public Type GetParametersType(object point)
		{
			// The parameters type likewise comes unchanged from the service that GetInterface
			// picks for the point.
			return GetInterface(point).GetParametersType(point);
		}
	}
}
