#region Using directives

using System;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.BaseLib.Connectivity.Point
{
	#region Tests

	// The tester attributes name test types that exercise serialization, equivalence and property
	// behaviour of this class, so any field added here has to survive those round trips.
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	#endregion
	#region IntelliSense Support

	[ComVisible(false)]
	#endregion
	[CLSCompliant(true)]
	public class PointChangedEventArgs : PointChangedEventArgs<object, object, object>
	{
		#region Construction

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="state">Object that holds the subscriber’s state.</param>
		/// <param name="point">Point that caused the event.</param>
		/// <param name="parameters">Reading parameters.</param>
		/// <param name="arguments">Reading/writing arguments.</param>
		/// <exception cref="ArgumentNullException">
		///   <i>point</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>parameters</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		/// <exception cref="ArgumentNullException">
		///   <i>arguments</i> is a <see langword="null" /> reference (<c>Nothing</c> in Visual Basic).
		/// </exception>
		public PointChangedEventArgs([CanBeNull] object state,
			[NotNull] object point, [NotNull] object parameters, [NotNull] object arguments)
			: base(state, point, parameters, arguments)
		{
			// The same three arguments are checked again after the base constructor has seen them,
			// so a caller passing null always gets ArgumentNullException naming the parameter,
			// whatever the base does. State may be null.
			ContractUtils.RequiresNotNull(point, "point");
			ContractUtils.RequiresNotNull(parameters, "parameters");
			ContractUtils.RequiresNotNull(arguments, "arguments");

		}
		#endregion
	}
}
