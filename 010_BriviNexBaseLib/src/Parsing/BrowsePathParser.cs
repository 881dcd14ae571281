using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Parsing
{
    /// <summary>A parser for browse paths (the result is always an absolute path).</summary>
    [Designable]
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_BrowsePathParser))]
    [Guid("3CD098C6-EB98-42B0-ABCD-E35335A740CD")]
    [Description("A parser for browse paths (the result is always an absolute path).")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.BaseLibFactory.Parsing.BrowsePathParserInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(BrowsePathParser))]
    public partial class BrowsePathParser : _BrowsePathParser
    {
        /// <summary>Default base path.</summary>
        public const BrowsePath DefaultBasePath = null;
        /// <summary>Default maximum parent depth.</summary>
        public const int DefaultMaximumParentDepth = int.MaxValue;
        /// <summary>Escape character.</summary>
        public const char EscapeCharacter = '&';
        /// <summary>Reference character.</summary>
        public const char ReferenceCharacter = '.';
        /// <summary>Separator character.</summary>
        public const char SeparatorCharacter = '/';

        /// <summary>Base path.</summary>
        [CanBeNull]
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BrowsePath _basePath;

        /// <summary>Maximum parent depth.</summary>
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _maximumParentDepth;


        /// <summary>
        /// Constructor.
        /// </summary>
        public BrowsePathParser()
            : this(DefaultBasePath, DefaultMaximumParentDepth)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BrowsePathParser([CanBeNull] BrowsePath basePath)
            : this(basePath, DefaultMaximumParentDepth)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BrowsePathParser([CanBeNull] BrowsePath basePath, int maximumParentDepth)
        {
            // Depth zero is allowed and means no parent reference above the base path is
            // permitted. Negative values are rejected here, which keeps the object invariant true
            // from construction on.
            if (!(maximumParentDepth >= 0))
                throw new ArgumentOutOfRangeException("maximumParentDepth", "maximumParentDepth >= 0");
            // Ends the legacy if-throw contract block so the rewriter treats the check above as a
            // precondition.
            Contract.EndContractBlock();

            _basePath = basePath;
            _maximumParentDepth = maximumParentDepth;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public BrowsePathParser([NotNull] BrowsePathParser browsePathParser)
            : this(browsePathParser.BasePath == null ? null : browsePathParser.BasePath.Clone(), browsePathParser.MaximumParentDepth)
        {
            // Placed after the chained constructor call, so a null argument fails inside the
            // this(...) initializer when BasePath is read, before this check runs. The check still
            // documents the precondition for the contract tools.
            ContractUtils.RequiresNotNull(browsePathParser, "browsePathParser");
        }

        /// <summary>
        /// Provides a standard instance.
        /// </summary>
        /// <value>The standard instance.</value>
        [NotNull]
        public static BrowsePathParser Standard
        {
            // The contract promises callers a non-null shared instance, so they need not test the
            // result for null.
            get
            {
                // Ensures clause only. The body's return value exists only to satisfy the
                // compiler.
                ContractUtils.EnsuresNotNullResult<BrowsePathParser>();
                return new BrowsePathParser();
            }
        }

        /// <summary>The equality operator.</summary>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public static bool operator ==([CanBeNull] BrowsePathParser left, [CanBeNull] BrowsePathParser right)
        {
            // Uses the static object.Equals, which returns true for two nulls and false for one
            // null before it calls the virtual Equals. The operators are therefore safe with null
            // operands.
            return Equals(left, right);
        }

        /// <summary>The non-equality operator.</summary>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public static bool operator !=([CanBeNull] BrowsePathParser left, [CanBeNull] BrowsePathParser right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Checked by the contract rewriter after every public member. It must agree with the
            // constructor check, which also requires a depth of zero or more.
            Contract.Invariant(_maximumParentDepth >= 0);
        }

        /// <summary>
        /// Helper method that checks for a string parsing error and if an error is present, it throws a BrowsePathFormatException corresponding to the format error.
        /// </summary>
        /// <param name="formatError"></param>
        /// <param name="s"></param>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        internal static void CheckFormatError([CanBeNull] IStringParsingError formatError, [NotNull] string s)
        {
            // Contract summary: the method returns normally only when formatError is null. When an
            // error is present it throws a BrowsePathFormatException, and s supplies the text for
            // the message.
            ContractUtils.RequiresNotNull(s, "s");
            Contract.Ensures(formatError == null);
            // EnsuresOnThrow states the reverse direction: a thrown BrowsePathFormatException
            // always means an error was passed in.
            Contract.EnsuresOnThrow<BrowsePathFormatException>(formatError != null);

            if (formatError != null)
                throw MakeFormatException(formatError, s);
        }

        /// <summary>
        /// Helper method that constructs an error message from an error code.
        /// </summary>
        /// <param name="parsingError">The parsing error.</param>
        /// <param name="s">The string.</param>
        /// <returns>The error  message.</returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "IndexMessage")]
        protected internal static string FormatErrorMessage([NotNull] IStringParsingError parsingError, [NotNull] string s)
        {
            // Both arguments are required because the message is built from the error together
            // with the offending string. The result is never null, so callers can pass it straight
            // to an exception constructor.
            ContractUtils.RequiresNotNull(parsingError, "parsingError");
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<string>();
            return String.Format(System.Globalization.CultureInfo.CurrentCulture,
                "Browse path format error: {0}\nThe string to be parsed: \"{1}\".\nSymbolic code: {2}.",
                parsingError.Message, s, parsingError.Code);
        }

        /// <summary>
        /// Helper method that constructs a FormatException corresponding to the error code passed in the <paramref name="formatError"/>.
        /// </summary>
        /// <param name="formatError">The string parsing error.</param>
        /// <param name="s">The string.</param>
        /// <returns>The format exception.</returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        internal static FormatException MakeFormatException([NotNull] IStringParsingError formatError, [NotNull] string s)
        {
            // Returns the exception instead of throwing it, so the caller decides where the throw
            // happens.
            ContractUtils.RequiresNotNull(formatError, "formatError");
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<FormatException>();
            return new BrowsePathFormatException(formatError, s);
        }

        /// <summary>
        /// Helper method that processes a part of a string representing a browse path element.
        /// It is to support both absolute and relative paths.
        /// </summary>
        /// <param name="browseNameBuilder">The browse name string builder.</param>
        /// <param name="referenceBuilder">The reference string builder.</param>
        /// <param name="minimumLength">The minimum length. When &gt; 0 (should only be &gt; 0 in the case of reference),
        /// the presence of at least this number of it is needed to successfully process
        /// the element (the check is done before inserting each requested occurence.</param>
        /// <param name="browseNames">The list to which this element will be added.</param>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [CanBeNull]
        private static IStringParsingError ProcessElement([NotNull] System.Text.StringBuilder browseNameBuilder, [NotNull] System.Text.StringBuilder referenceBuilder, int minimumLength, [NotNull] IList<string> browseNames)
        {
            // Preconditions for processing one element. Exactly one of the two builders may hold
            // text.
            ContractUtils.RequiresNotNull(browseNameBuilder, "browseNameBuilder");
            ContractUtils.RequiresNotNull(referenceBuilder, "referenceBuilder");
            // minimumLength is zero for browse names. For references it is the number of reference
            // characters required before each parent step is added.
            Contract.Requires<ArgumentOutOfRangeException>(minimumLength >= 0);
            ContractUtils.RequiresNotNull(browseNames, "browseNames");
            // Rules out an element where both builders are empty, such as the gap in "a//b". That
            // case is reported through the EmptyElement error, not passed in here.
            Contract.Requires<ArgumentException>(!((browseNameBuilder.Length == 0) && (referenceBuilder.Length == 0)));
            // Exactly one builder is non-empty. An element is either a browse name, such as "abc",
            // or a parent reference, such as "..", never both.
            Contract.Requires<ArgumentException>((browseNameBuilder.Length == 0) == (referenceBuilder.Length != 0));

            // A browse name has been started, and ended
            if (browseNameBuilder.Length != 0)
            {
                browseNames.Add(browseNameBuilder.ToString());
                browseNameBuilder.Length = 0;
                return null;
            }
            // Otherwise, process the reference
            string reference = referenceBuilder.ToString();
            if (reference == ".")
            {
                // Current reference means no-op
                referenceBuilder.Length = 0;
                return null;
            }
            if (reference == "..")
            {
                // The number of parent references must not go below the minimum length
                if (browseNames.Count <= minimumLength)
                    return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.ReferenceTooDeep);
                browseNames.RemoveAt(browseNames.Count - 1);
                referenceBuilder.Length = 0;
                return null;
            }
            return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.UnknownReference);
        }

        /// <summary>
        /// Parses the specified string and returns the corresponding absolute browse path.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <returns>Browse path.</returns>
        /// <exception cref="ArgumentNullException">value is null.</exception>
        /// <exception cref="FormatException">The browse path is not valid.</exception>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        public BrowsePath Parse([NotNull] string value)
        {
            // Null is rejected with ArgumentNullException. Every badly formed string is reported
            // as a FormatException instead.
            if (value == null)
                throw new ArgumentNullException("value");
            // A successful parse always yields a path. Invalid input throws and never produces
            // null.
            Contract.Ensures(Contract.Result<BrowsePath>() != null);

            BrowsePath browsePath;
            CheckFormatError(TryParse(value, out browsePath), value);
            return browsePath;
        }

        /// <summary>
        /// Parses the relative browse path and returns it as a vector of browse names.
        /// </summary>
        /// <param name="value">The relative browse path representation.</param>
        /// <returns>Collection of browse names.</returns>
        [NotNull]
        public StringCollection ParseRelative([NotNull] string value)
        {
            // Unlike TryParseRelative, this method reports errors by throwing rather than by
            // returning them.
            if (value == null)
                throw new ArgumentNullException("value");
            ContractUtils.EnsuresNotNullResult<StringCollection>();

            var browseNames = new StringCollection();
            CheckFormatError(TryParseRelative(value, browseNames), value);
            return browseNames;
        }

        /// <summary>
        /// Tries to parses the string representation of a browse path to its corresponding <see cref="BrowsePath"/> equivalent.
        /// A return value indicates whether the operation succeeded.
        /// </summary>
        /// <param name="value">The value to be parsed that represents the relative browse path.</param>
        /// <param name="browseNames">The collection of browse names.</param>
        /// <returns>
        /// An <see cref="IStringParsingError"/> instance if <paramref name="value"/> is not valid;
        /// <c>null</c> if <paramref name="value"/> is valid, and the <paramref name="browseNames"/> parameter contains the browse name collection.
        /// </returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public IStringParsingError TryParseRelative([NotNull] string value, [NotNull] StringCollection browseNames)
        {
            // Returns an error object instead of throwing for bad input. Null arguments still
            // violate the preconditions. The caller supplies browseNames, and the method fills it
            // on success.
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(browseNames, "browseNames");

            // Calculate the minimum length of the collection
            int minimumLength = Math.Max(browseNames.Count - MaximumParentDepth, 0);

            var browseNameBuilder = new System.Text.StringBuilder();
            var referenceBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == EscapeCharacter)
                {
                    if (referenceBuilder.Length != 0)
                        return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.InvalidReference);
                    i++;
                    if (i >= value.Length)
                        return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.BadlyFormedEscape);
                    browseNameBuilder.Append(value[i]);
                    continue;
                }
                if (c == ReferenceCharacter)
                {
                    // A reference cannot follow a browse name
                    if (browseNameBuilder.Length != 0)
                        return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.InvalidBrowseName);
                    referenceBuilder.Append(c);
                    continue;
                }
                if (c == SeparatorCharacter)
                {
                    if ((browseNameBuilder.Length == 0) && (referenceBuilder.Length == 0))
                        return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.EmptyElement);
                    IStringParsingError elementError = ProcessElement(browseNameBuilder, referenceBuilder, minimumLength, browseNames);
                    if (elementError != null)
                        return elementError;
                    continue;
                }
                if (referenceBuilder.Length != 0)
                    return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.InvalidReference);
                browseNameBuilder.Append(c);
            }
            // Process the last element
            if ((browseNameBuilder.Length != 0) || (referenceBuilder.Length != 0))
                return ProcessElement(browseNameBuilder, referenceBuilder, minimumLength, browseNames);
            return null;
        }

        /// <summary>
        /// Returns a value indicating whether the specified object is equal to the current one.
        /// </summary>
        /// <param name="obj">The object to compare this instance to.</param>
        /// <returns>true if the objects are equal; otherwise false.</returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public override bool Equals(object obj)
        {
            // Standard equality order: null first, then the reference shortcut, then an exact type
            // match. The exact type match means a derived parser never equals a base parser, which
            // keeps equality symmetric.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            // The cast is safe because the runtime types match exactly.
            return Equals((BrowsePathParser)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>Hash code.</returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        public override int GetHashCode()
        {
            // Combines the base path hash, which is 0 when there is no base path, with the depth,
            // so that equal parsers hash alike.
            return
                (BasePath == null) ? 0 : BasePath.GetHashCode()
                ^
                MaximumParentDepth.GetHashCode();
        }

        /// <summary>
        /// Returns a value indicating whether the <paramref name="other"/> object is equal to the current one.
        /// </summary>
        /// <param name="other">The other object to compare this instance to.</param>
        /// <returns>true if the objects are equal; otherwise false.</returns>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] BrowsePathParser other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return (BasePath == other.BasePath) && (MaximumParentDepth == other.MaximumParentDepth);
        }

        /// <summary>
        /// Gets the base path for relative input paths. null if none given.
        /// </summary>
        /// <value>The base path for relative input paths. null if none given.</value>
        [Testing.PropertyBehavior(true)]
        [DefaultValue(DefaultBasePath)]
        [ValidValues(typeof(BrowsePath))]
        [ValidValues("BriviNex.BaseLibFactory.Browsing.BrowsePathInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The base path for relative input paths. null if none given.")]
        [CanBeNull]
        public BrowsePath BasePath
        {
            // Null means no base path. A relative input then cannot become absolute and is
            // reported with the RelativeWithNoBase error.
            get { return _basePath; }
            set { _basePath = value; }
        }

        /// <summary>
        /// Gets the maximum parent depth.
        /// </summary>
        /// <value>The maximum parent depth.</value>
        [Testing.PropertyBehavior(true)]
        [DefaultValue(DefaultMaximumParentDepth)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(1000)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [Description("How many levels above the base path can be referenced.")]
        public int MaximumParentDepth
        {
            // Valid values range from 0 to int.MaxValue. The default, int.MaxValue, effectively
            // places no limit on parent references.
            get { return _maximumParentDepth; }
            set
            {
                if (!(value >= 0))
                    throw new ArgumentOutOfRangeException("value", "value >= 0");
                _maximumParentDepth = value;
            }
        }

        string _BrowsePathParser.DisplayString
        {
            get { return ToString(); }
        }

        bool _BrowsePathParser.IsAbsolute(string value)
        {
            // COM callers may pass a null string. It is mapped to an empty string so the public
            // method's non-null precondition always holds.
            return IsAbsolute(value ?? "");
        }

        // Null is mapped to an empty string for the same reason, so a COM client receives a format
        // error instead of an ArgumentNullException.
        BrowsePath _BrowsePathParser.Parse(string value)
        {
            return Parse(value ?? "");
        }

        StringCollection _BrowsePathParser.ParseRelative(string value)
        {
            return ParseRelative(value ?? "");
        }

        StringParsingError _BrowsePathParser.TryParseRelative(string value, object stringCollection)
        {
            // The collection arrives as an object because of the COM signature, and the cast
            // throws if it is not a StringCollection. The result is cast through object to the
            // concrete StringParsingError that COM exposes.
            return (StringParsingError)(object)TryParseRelative(value ?? "", (StringCollection)stringCollection);
        }

        Type _BrowsePathParser.GetType()
        {
            return GetType();
        }
    }
}
