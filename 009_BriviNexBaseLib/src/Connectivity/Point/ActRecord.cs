using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Represents specification of the <see cref="CumulativePointActor.Act"/> call.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib", TestLevel = 0)]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib", TestLevel = 0)]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [ComVisible(false)]
    [CLSCompliant(true)]
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    public class ActRecord
    {
        #region Public Properties

        /// <summary>
        /// Gets the act arguments.
        /// </summary>
        [NotNull]
        public object Arguments { get; private set; }

        /// <summary>
        /// Gets the act parameters.
        /// </summary>
        [NotNull]
        public object Parameters { get; private set; }

        /// <summary>
        /// Gets the act point.
        /// </summary>
        [NotNull]
        public object Point { get; private set; }

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="point">The point that is acted upon.</param>
        /// <param name="parameters">The parameters for the call.</param>
        /// <param name="arguments">The arguments for the call.</param>
        /// <exception cref="System.ArgumentNullException">Some of the parameters is <b>null</b> (<b>Nothing</b> in VisualBasic).
        /// </exception>
        public ActRecord([NotNull] object point, [NotNull] object parameters, [NotNull] object arguments)
        {
            // All three values are required; the checks run before any property is set, so a
            // failed construction never yields a partly filled record.
            if (point == null) throw new ArgumentNullException("point");
            if (parameters == null) throw new ArgumentNullException("parameters");
            if (arguments == null) throw new ArgumentNullException("arguments");

            // Assignments
            Arguments = arguments;
            // The properties have private setters, so a record cannot be changed after
            // construction; a deferred record holds exactly the values given when it was queued.
            Parameters = parameters;
            Point = point;
        }

        #endregion
    }
}
