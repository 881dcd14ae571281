/*
 * Turns OPC-UA index range text into a UAIndexRangeList by trimming the input, passing it to the
 * SDK's NumericRange.Validate, and then checking the returned ServiceResult with
 * ServiceResult.IsGood, with each SDK call wrapped in UAEngineBase.PerformSdkAction. TryParse is
 * the core: it returns an IStringParsingError on failure or null on success and sets the out list
 * to match. Parse converts that error into a UAIndexRangeListFormatException, and the COM-facing
 * explicit TryParse widens the out value to object. The parser holds no state, so every instance
 * of exactly this type compares equal to every other.
 */
namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Security;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Diagnostics;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;
    
    using BriviNex.EasyOpc.UA.Toolkit;
    #endregion

    /// <summary>
    /// A parser for OPC-UA index range lists.
    /// </summary>
    [Serializable]
    [Guid("0AF3C950-EB6C-40BD-AE70-03A5BCF35264")]
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), ComDefaultInterface(typeof(_UAIndexRangeListParser))]
    [Description("A parser for OPC-UA index range lists.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAIndexRangeListParser))]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [SecuritySafeCritical]
    public class UAIndexRangeListParser : _UAIndexRangeListParser, IUAIndexRangeListParser
    {
        /// <summary>
        /// Gets the standard instance.
        /// </summary>
        /// <value>A parser instance.</value>
        [NotNull]
        public static UAIndexRangeListParser Standard
        {
            // Builds a new instance on every read rather than caching one; because instances hold
            // no state and all compare equal, callers cannot tell the difference.
            get { return new UAIndexRangeListParser(); }
        }

        // Equality operator that goes through object.Equals, which handles null on either side
        // before calling the virtual Equals.
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static bool operator ==([CanBeNull] UAIndexRangeListParser left, [CanBeNull] UAIndexRangeListParser right)
        {
            // Two nulls give true, and one null gives false.
            return object.Equals(left, right);
        }

        // Defined as the exact negation of ==, so the two operators always agree.
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        public static bool operator !=([CanBeNull] UAIndexRangeListParser left, [CanBeNull] UAIndexRangeListParser right)
        {
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument is never equal, which keeps the cast below from seeing null.
            if (object.ReferenceEquals(null, obj))
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            // Requires an exact runtime type match, so an instance of a derived parser is not
            // equal to a base parser.
            if (obj.GetType() != this.GetType())
                return false;
            // Hands off to the typed overload, which treats any two parsers of the same type as
            // equal.
            return Equals((UAIndexRangeListParser)obj);
        }

        /// <summary>
        /// Computes the hash code of the object.
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance returns the same hash, which is consistent with Equals treating all
            // same-type instances as equal.
            unchecked
            {
                return 0;
            }
        }

        /// <summary>
        /// Tries to parse the formatted text. Returns null if success, error instance if failure.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method mirrors the <see cref="UAIndexRangeList.Parse(String)">UAIndexRangeList.Parse</see> method,
        /// but has no exceptions in the contract.
        /// </para>
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        [SecuritySafeCritical]
        public IStringParsingError TryParse(string input, out UAIndexRangeList resultList)
        {
            #region Contract
            // Only direct callers of this overload can hit this; Parse and the COM TryParse
            // substitute an empty string for null.
            if (input == null) throw new ArgumentNullException("input", "value != null");
            #endregion

            // Trim
            input = input.Trim();

            // Receives the SDK's parsed range from Validate; it stays at its default if Validate
            // never runs.
            Opc.Ua.NumericRange sdkNumericRange = default(Opc.Ua.NumericRange);
            Opc.Ua.ServiceResult sdkServiceResult = null;
            // The Exception this call returns is assigned but is not checked before the IsGood
            // step runs.
            Exception exception = UAEngineBase.PerformSdkAction(
                UASdkCallType.Object,
                "NumericRange.Validate",
                delegate
                {
                    // Validate reports the outcome through its ServiceResult and writes the parsed
                    // range into the out variable.
                    sdkServiceResult = Opc.Ua.NumericRange.Validate(input, out sdkNumericRange);
                });
            // Starts false, so unless the IsGood call actually sets it to true, the method takes
            // the failure branch.
            bool isGood = false;
            exception = UAEngineBase.PerformSdkAction(
                UASdkCallType.Object,
                "ServiceResult.IsGood",
                diagnostics =>
                {
                    // Records the status being tested in the diagnostics details for this SDK
                    // call.
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "status = \"{0}\"", sdkServiceResult);
                },
                diagnostics =>
                {
                    // Records the computed boolean outcome in the diagnostics details.
                    diagnostics.Details = string.Format(CultureInfo.InvariantCulture, "@ = {0}", isGood);
                },
                delegate
                {
                    isGood = Opc.Ua.ServiceResult.IsGood(sdkServiceResult);
                });

            // Any non-good status becomes a single generic error code, so callers cannot tell
            // which part of the text was rejected.
            if (!isGood)
            {
                // The out parameter must be assigned on every path; failure always leaves it null.
                resultList = null;
                return new StringParsingError(UAIndexRangeListFormatErrorCode.UnknownParseException,
                    Resource1.UAIndexRangeListName_TryParse_BadSdkServiceResult);
            }

            // Only reached when the status was good; the SDK range is wrapped in the library's own
            // list type.
            resultList = new UAIndexRangeList(sdkNumericRange);
            // A null return is the success signal, matching the contract in the summary.
            return null;
        }

        /// <summary>
        /// Helps support the interface that includes the property in question.
        /// </summary>
        string _UAIndexRangeListParser.DisplayString
        {
            // ToString is not overridden in this class, so this yields the type's full name.
            get { return this.ToString(); }
        }

        /// <summary>
        /// Parses the formatted text and returns the result value.
        /// </summary>
        /// <param name="formattedText">The formatted text to parse.</param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAIndexRangeList Parse(string formattedText)
        {
            UAIndexRangeList resultList;
            // Null text is treated as an empty string, so Parse never throws
            // ArgumentNullException; any problem surfaces as a format error instead.
            IStringParsingError error = this.TryParse(formattedText ?? "", out resultList);
            // Carries the error's message and inner exception into the exception that the
            // FormatException-based contract expects.
            if (error != null) throw new UAIndexRangeListFormatException(error.Message, error.InnerException);
            return resultList;
        }

        /// <summary>
        /// Tries to parse the formatted text. Returns null if success, error instance if failure.
        /// </summary>
        /// <param name="input">Input text.</param>
        /// <param name="resultList">Return value.</param>
        _StringParsingError _UAIndexRangeListParser.TryParse(string input, out object resultList)
        {
            UAIndexRangeList resultList1;
            // Null input is mapped to an empty string here as well, for the same reason as in
            // Parse.
            IStringParsingError result = this.TryParse(input ?? "", out resultList1);
            // The typed result is boxed into the object out parameter for COM callers; it is null
            // whenever parsing failed.
            resultList = resultList1;
            // On success the null error casts to null, so COM callers see the same
            // null-means-success rule.
            return (_StringParsingError)result;
        }

        // Typed equality used by Equals(object) once the runtime type has matched.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAIndexRangeListParser other)
        {
            #region Contract
            // Equals(object) rules out null before calling this method, so the check only affects
            // derived classes that call it directly.
            if (other == null) throw new ArgumentNullException("other", "value != null");
            #endregion
            // The parser has no fields to compare, so any same-type instance is equal.
            return true;
        }

        #region _UAIndexRangeListParser Members
        // Explicit COM interface member, so COM clients can read the runtime type through the
        // interface.
        Type _UAIndexRangeListParser.GetType()
        {
            return this.GetType();
        }
        #endregion
    }
}
