/*
 * Parser for OPC-UA index range list strings, reachable from .NET through IUAIndexRangeListParser
 * and from COM through _UAIndexRangeListParser. The COM TryParse adapts the typed TryParse: it
 * swaps null input for an empty string and hands the list back as a plain object, with the error
 * cast to the COM error interface. Equality requires the exact same runtime type and then defers
 * to the protected typed Equals, and every instance hashes to the same value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel.DataAnnotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.ValueConverters;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Sdk.Extensions;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// A parser for OPC-UA index range lists.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    [ComDefaultInterface(typeof(_UAIndexRangeListParser))]
    [ComVisible(true)]
    [Guid("0AF3C950-EB6C-40BD-AE70-03A5BCF35264")]
    [SecuritySafeCritical]
    [Description("A parser for OPC-UA index range lists.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [Instances(typeof(UAIndexRangeListParser))]
    public partial class UAIndexRangeListParser : _UAIndexRangeListParser, IUAIndexRangeListParser
    {
        /// <summary>
        /// Returns a standard parser, which operates in the default way.
        /// </summary>
        [NotNull]
        public static UAIndexRangeListParser Standard
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAIndexRangeListParser>();
                return default(UAIndexRangeListParser);
            }
        }

        // Static object.Equals handles nulls first: two nulls compare equal, one null compares
        // unequal, otherwise left.Equals(right) decides.
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static bool operator ==([CanBeNull] UAIndexRangeListParser left, [CanBeNull] UAIndexRangeListParser right)
        {
            return Equals(left, right);
        }

        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static bool operator !=([CanBeNull] UAIndexRangeListParser left, [CanBeNull] UAIndexRangeListParser right)
        {
            return !Equals(left, right);
        }

        // Rejects null and accepts the same reference before the type test; the exact GetType
        // comparison means a subclass instance never equals a base-class instance.
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UAIndexRangeListParser) obj);
        }

        // A constant hash stays consistent with Equals whatever Equals returns, at the cost of
        // placing all parsers in one hash bucket.
        public override int GetHashCode()
        {
            return 0;
        }

        string _UAIndexRangeListParser.DisplayString
        {
            get { return ToString(); }
        }

        // COM entry point for parsing; the interface types the result as object, so the typed list
        // is returned through that parameter unchanged.
        _StringParsingError _UAIndexRangeListParser.TryParse(string input, out object resultList)
        {
            UAIndexRangeList resultList1;
            // Null from a COM caller becomes an empty string, so the typed TryParse never sees
            // null and an empty input is parsed as such.
            var parsingError = TryParse(input ?? "", out resultList1);
            resultList = resultList1;
            // A null error reference stays null through the cast; a non-null error that does not
            // implement _StringParsingError would throw InvalidCastException.
            return (_StringParsingError) parsingError;
        }

        // Reached from Equals(object) only after the null and exact-type checks, so the non-null
        // requirement holds on that path.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAIndexRangeListParser other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        // Public parameterless constructor lets COM clients and default-constructing callers
        // create a parser.
        public UAIndexRangeListParser()
        {
        }

        // Exposes the runtime type through the COM interface, which declares its own GetType.
        Type _UAIndexRangeListParser.GetType()
        {
            return GetType();
        }
    }
}
