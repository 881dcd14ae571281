using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Represents an empty create point service.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib", TestLevel = 2)]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib", TestSet = "", TestLevel = 2)]
    [ComVisible(false)]
    [CLSCompliant(true)]
    public class EmptyCreatePointService : ICreatePointService
    {
        #region Public Properties

        /// <summary>
        /// Gets a sequence of .NET types supported by the factory.
        /// </summary>
        /// <remarks>
        /// <p>
        /// Empty factory does not support any type. Hence, an empty sequence is returned.
        /// </p>
        /// </remarks>
        public System.Collections.Generic.IEnumerable<Type> Types
        {
            // A fresh empty sequence on every read; callers see that no type is supported.
            get { return Enumerable.Empty<Type>(); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates and returns a new object of specified <paramref name="type"/>.
        /// </summary>
        /// <param name="type">The .NET type of the object to create.</param>
        /// <returns>An object of specified type.</returns>
        /// <exception cref="System.ArgumentNullException"><paramref name="type"/> is <b>null</b> (<b>Nothing</b> in VisualBasic).</exception>
        /// <exception cref="System.ArgumentException">The type is not currently supported.</exception>
        public object CreateObject(Type type)
        {
            // A null type gives ArgumentNullException, separate from the ArgumentException every
            // other type gets.
            if (type == null) throw new ArgumentNullException("type");

            // Every non-null type is rejected, since Types lists none; the message uses the
            // current culture and the type's string form.
            throw new ArgumentException
                (string.Format(CultureInfo.CurrentCulture, "Empty create point service cannot create a point of type \"{0}\".", type));
        }

        #endregion
    }
}
