using System;
using System.Globalization;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Connectivity.Point
{
    /// <summary>
    /// Empty point object creation service that does not support any point object types.
    /// </summary>
    [CLSCompliant(true), ComVisible(false)]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EmptyCreatePointService : ICreatePointService
    {
        /// <summary>
        /// Gets a list of the object types that can be created.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Type> Types
        {
            // Always an empty sequence, never null, so callers can enumerate it without a null
            // check.
            get { return System.Linq.Enumerable.Empty<Type>(); }
        }

        /// <summary>
        /// Creates a point object of the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        /// Method does not complete - always <see cref="ArgumentException"/> is thrown.
        /// </returns>
        public object CreateObject(Type type)
        {
            // Every type, including null, is rejected; a null type formats as an empty name in the
            // message. Callers should consult Types first, which is always empty here.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                "Empty create point service cannot create a point of type \"{0}\".", type));
        }
    }
}
