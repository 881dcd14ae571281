/*
 * Holds one subscription request: an optional caller state plus the point, parameters and
 * arguments passed on to the ActRecord base. CumulativePointSubscriber.PerformSubscribes receives
 * a sequence of these records and must return a non-null sequence of subscribe handles. The record
 * has no settable members after construction, since each property setter is private.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Parameters of a subscription request
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    [CLSCompliant(true), ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class SubscribeRecord : ActRecord
    {
        /// <summary>
        /// Gets the state.
        /// </summary>
        /// The state.
        [CanBeNull]
        public object State { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeRecord"/> class.
        /// </summary>
        /// <param name="state">User-specified state.</param>
        /// <param name="point">The point.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="arguments">The arguments.</param>
        public SubscribeRecord([CanBeNull] object state, [NotNull] object point, [NotNull] object parameters, [NotNull] object arguments)
            : base(point, parameters, arguments)
        {
            // A constructor initializer runs first, so the base ActRecord has already received
            // these three values before they are checked here. Whatever the base does with a null
            // therefore happens before these checks can report it.
            ContractUtils.RequiresNotNull(point, "point");
            ContractUtils.RequiresNotNull(parameters, "parameters");
            ContractUtils.RequiresNotNull(arguments, "arguments");

            // State is the only value allowed to be null and is stored as given without a check,
            // matching the unchecked state argument of IPointSubscriber.Subscribe.
            this.State = state;
        }
    }
}
