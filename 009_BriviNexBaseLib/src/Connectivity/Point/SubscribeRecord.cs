using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Represents specification of the <see cref="CumulativePointSubscriber.Subscribe"/> call.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib", TestLevel = 0)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib", TestLevel = 0)]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib", TestSet = "", TestLevel = 2)]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    public class SubscribeRecord : ActRecord
    {
        #region Public Properties

        /// <summary>
        /// Gets the state of the subscription; supplied by an application.
        /// </summary>
        [CanBeNull]
        public object State { get; private set; }

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="state">The application-supplied state.</param>
        /// <param name="point">The address of the point being subscribed to.</param>
        /// <param name="parameters">The parameters required by the subscription operation.</param>
        /// <param name="arguments">The arguments for the subscription.</param>
        /// <exception cref="System.ArgumentNullException">Some of the parameters is <b>null</b> (<b>Nothing</b> in VisualBasic).
        /// </exception>
        public SubscribeRecord([CanBeNull] object state, [NotNull] object point, [NotNull] object parameters, [NotNull] object arguments)
            : base (point, parameters, arguments)
        {
            // State may be null and is kept as given; only point, parameters and arguments are
            // checked by the base constructor.
            this.State = state;
        }

        #endregion
    }
}
