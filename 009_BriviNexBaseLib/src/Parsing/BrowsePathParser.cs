using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Text.Extensions;

using System.ComponentModel;

using Contract = System.Diagnostics.Contracts.Contract;
using ContractPure = System.Diagnostics.Contracts.PureAttribute;

namespace BriviNex.BaseLib.Parsing
{
    /// <summary>
    /// A parser for browse paths (the result is always an absolute path).
    /// </summary>
    // Enable COM
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_BrowsePathParser))]
    [ComVisible(true)]
    // Fix TypeConverter - cannot use UITypeEditor because of serialization difficulty
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("A parser for browse paths (the result is always an absolute path).")]
    [Designable]
    // Model
    [Instances(typeof(BrowsePathParser))]
    [Instances("BriviNex.BaseLibFactory.Parsing.BrowsePathParserInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

    // Serialization
    [Guid("3CD098C6-EB98-42B0-ABCD-E35335A740CD")]
    [Serializable]
    public class BrowsePathParser : _BrowsePathParser
    {
        /// <summary>
        /// The default value of the <see cref="BasePath"/> property.
        /// Defaults to <see langword="null" />.
        /// </summary>
        // "Compile-time constants can be used in attributes"
        public const BrowsePath DefaultBasePath = default(BrowsePath);

        /// <summary>
        /// The default value of the <see cref="MaximumParentDepth"/> property.
        /// Defaults to 2147483647 (<see cref="Int32.MaxValue"/>).
        /// </summary>
        // "Compile-time constants can be used in attributes"
        public const int DefaultMaximumParentDepth = Int32.MaxValue;

        /// <summary>
        /// Character used to escape a character into browse name.
        /// The value is &amp;.
        /// </summary>
        public const char EscapeCharacter = '&';

        /// <summary>
        /// Character used to specify a reference, that is, a transition to a parent.
        /// </summary>
        public const char ReferenceCharacter = '.';

        /// <summary>
        /// Character used to separate the browse name elements, that is, browsing path tokens.
        /// The value is /.
        /// </summary>
        public const char SeparatorCharacter = '/';

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private BrowsePath _basePath;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maximumParentDepth;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathParser"/> class with
        /// the <see cref="BasePath"/> set to <see langword="null"/> and
        /// the default value for <see cref="MaximumParentDepth"/>.
        /// </summary>
        public BrowsePathParser()
            : this(DefaultBasePath)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathParser"/> class with
        /// the specified <see cref="BasePath"/> and
        /// the default value for <see cref="MaximumParentDepth"/>.
        /// </summary>
        /// <param name="basePath">The value of the <see cref="BasePath"/> property.</param>
        public BrowsePathParser([CanBeNull] BrowsePath basePath)
            : this(basePath, DefaultMaximumParentDepth)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowsePathParser"/> class with
        /// the specified <see cref="BasePath"/> and <see cref="MaximumParentDepth"/>.
        /// </summary>
        /// <param name="basePath">The value of the <see cref="BasePath"/> property.</param>
        /// <param name="maximumParentDepth">The value of the <see cref="MaximumParentDepth"/> property.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public BrowsePathParser([CanBeNull] BrowsePath basePath, int maximumParentDepth)
        {
            // The setter repeats this check. Assigning through the properties below keeps both
            // rules in one place.
            Contract.Requires<ArgumentOutOfRangeException>(maximumParentDepth >= 0, "maximumParentDepth");

            BasePath = basePath;
            MaximumParentDepth = maximumParentDepth;
        }

        /// <summary>
        /// Gets a parser instance that has all its properties set to default values.
        /// </summary>
        /// <value>
        /// A <see cref="BrowsePathParser"/> instance with all properties set to default values.
        /// </value>
        [NotNull]
        public static BrowsePathParser Standard
        {
            // A new instance is returned on every call, so a caller that changes its properties
            // does not affect other callers.
            get { return new BrowsePathParser(); }
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="left">The left object.</param>
        /// <param name="right">The reft object.</param>
        /// <returns><see langword="true" /> if the argument objects are equal; otherwise, <see langword="false" />.</returns>
        [Pure, ContractPure]
        public static bool operator ==([CanBeNull] BrowsePathParser left, [CanBeNull] BrowsePathParser right)
        {
            // Object.Equals handles nulls and identity first, then calls the override.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines if the two objects are not equal.
        /// </summary>
        /// <param name="left">The left object.</param>
        /// <param name="right">The reft object.</param>
        /// <returns><see langword="true" /> if the argument objects are not equal; otherwise, <see langword="false" />.</returns>
        [Pure, ContractPure]
        public static bool operator !=([CanBeNull] BrowsePathParser left, [CanBeNull] BrowsePathParser right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Checks whether the parsing error is null, and throws an exception if it is not.
        /// </summary>
        /// <param name="formatError">The parsing error.</param>
        /// <param name="s">The string to be parsed.</param>
        [Pure, ContractPure]
        internal static void CheckFormatError([CanBeNull] IStringParsingError formatError,
            [NotNull] string s)
        {
            // A null error means success.
            if (formatError != null)
                throw MakeFormatException(formatError, s);
        }

        /// <summary>
        /// Formats an error message.
        /// </summary>
        /// <param name="parsingError">The parsing error.</param>
        /// <param name="s">The string that was parsed.</param>
        /// <returns>The error message.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [NotNull]
        [Pure, ContractPure]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal static string FormatErrorMessage([NotNull] IStringParsingError parsingError,
            [NotNull] string s)
        {
            Contract.Requires<ArgumentNullException>(parsingError != null, "parsingError");
            Contract.Requires<ArgumentNullException>(s != null, "s");

            CultureInfo culture = CultureInfo.CurrentCulture;
            // The current culture is used because the message is meant for display.
            string result = String.Format(culture,
                "Browse path format error: {0}\nThe string to be parsed: \"{1}\".\nSymbolic code: {2}.",
                parsingError.Message, s, parsingError.Code);
            return result;
        }

        /// <summary>
        /// Makes a format exception.
        /// </summary>
        /// <param name="formatError">The parsing error.</param>
        /// <param name="s">The string that was parsed.</param>
        /// <returns>The format exception.</returns>
        [Pure, NotNull, ContractPure]
        internal static FormatException MakeFormatException([NotNull] IStringParsingError formatError,
            [NotNull] string s)
        {
            return new BrowsePathFormatException(formatError, s);
        }

        /// <summary>
        /// Processes an element in browse path parsing.
        /// </summary>
        /// <param name="browseNameBuilder">The current browse name being built.</param>
        /// <param name="referenceBuilder">The current reference token being built.</param>
        /// <param name="minimumLength">The minimum length of the <paramref name="browseNames"/>.</param>
        /// <param name="browseNames">The browse names built so far.</param>
        /// <returns>The parsing error, or <see langword="null"/> if the element was processed successfully.</returns>
        [Pure, CanBeNull, ContractPure]
        private static IStringParsingError ProcessElement(
            [NotNull] StringBuilder browseNameBuilder, [NotNull] StringBuilder referenceBuilder,
            int minimumLength, [NotNull] IList<string> browseNames
        )
        {
            // Check to see if a browse name has been started, and ended
            if (browseNameBuilder.Length != 0)
            {
                // The parse loop never lets both builders hold text at once, so taking the browse
                // name here never drops a pending reference.
                string browseName = browseNameBuilder.ToString();
                browseNames.Add(browseName);
                // The checks in TryParseRelative rely on this builder being empty again before the
                // next element starts.
                browseNameBuilder.Remove();
                return null;
            }
            // Otherwise, process the reference
            string reference = referenceBuilder.ToString();
            // "./a" yields the same names as "a".
            if (reference == ".")
            {
                // Current reference means no-op
                referenceBuilder.Remove();
                return null;
            }
            if (reference == "..")
            {
                // Check to see if we still have items in the list
                if (browseNames.Count <= minimumLength)
                {
                    // No, the number of Parent references is too big
                    return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.ReferenceTooDeep);
                }
                // Yes, there is at least one item in the list
                browseNames.RemoveAt(browseNames.Count - 1);
                referenceBuilder.Remove();
                return null;
            }
            // Any other run of dots, such as "...", is not a known reference.
            return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.UnknownReference);
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the browse path that is used to resolve a relative input path.
        /// </summary>
        /// <value>
        /// The base browse path, or <see langword="null" /> if no base browse path is set.
        /// Default value is <see cref="DefaultBasePath"/> (<see langword="null" />).
        /// </value>
        [ValidValues("BriviNex.BaseLibFactory.Browsing.BrowsePathInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [Description("The base path for relative input paths. null if none given.")]
        [ValidValues(typeof (BrowsePath))]
        [DefaultValue(DefaultBasePath)]
        public BrowsePath BasePath
        {
            get { return _basePath; }
            set { _basePath = value; }
        }

        /// <summary>
        /// Gets or sets the number of levels above the <see cref="BasePath"/> that can be referenced.
        /// </summary>
        /// <value>
        /// Maximum number of parent references allowed, where each parent reference transitions
        /// from one level of the browse path hierarchy to higher level.
        /// Default value is <see cref="DefaultMaximumParentDepth"/> (equal to <see cref="Int32.MaxValue"/>).
        /// </value>
        [PropertyBehavior(true)]
        [DefaultValue(DefaultMaximumParentDepth)]
        [ValidValue(0)]
        [ValidValue(1)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [ValidValue(DefaultMaximumParentDepth)]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1000)]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [Description("How many levels above the base path can be referenced.")]
        public int MaximumParentDepth
        {
            get { return _maximumParentDepth; }

            set
            {
                // A value of 0 forbids any ".." that would remove a name the collection held
                // before parsing.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0, "value");

                _maximumParentDepth = value;
            }
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Determines if two objects are equal in value.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns><see langword="true"/> if the argument objects are equal; otherwise, <see langword="false"/>.</returns>
        [Pure, ContractPure]
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a derived parser never equals a base
            // BrowsePathParser with the same settings.
            if (obj.GetType() != GetType()) return false;
            return Equals((BrowsePathParser) obj);
        }

        /// <summary>
        /// Returns a hash code for this object.
        /// </summary>
        /// <returns>
        /// An integer hash value of this object.
        /// </returns>
        [Pure, ContractPure]
        public override int GetHashCode()
        {
            // The conditional has the lowest precedence, so a null BasePath hashes to 0 whatever
            // the depth. Equal parsers still get equal hashes because Equals compares both values.
            return (BasePath == null) ? 0 : BasePath.GetHashCode() ^ MaximumParentDepth.GetHashCode();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Determines whether the text string represents a valid absolute (that is, not relative) browse path.
        /// </summary>
        /// <param name="value">The string to be checked.</param>
        /// <returns><see langword="true"/> if the string represents a valid absolute browse path; otherwise, <see langword="false"/>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [Pure, ContractPure]
        public bool IsAbsolute([NotNull] string value)
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");

            // An empty string counts as relative, so TryParse("") needs a BasePath and then
            // returns the base names unchanged.
            return (!String.IsNullOrEmpty(value)) && (value[0] == SeparatorCharacter);
        }

        /// <summary>
        /// Parses a string representation of a browse path, and converts it to a <see cref="BrowsePath"/> object.
        /// </summary>
        /// <param name="value">The string to parse.</param>
        /// <returns>The browse path.</returns>
        [NotNull, Pure, ContractPure]
        public BrowsePath Parse([NotNull] string value)
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");

            BrowsePath browsePath;
            CheckFormatError(TryParse(value, out browsePath), value);
            return browsePath;
        }

        /// <summary>
        /// Parses a string representation of a relative browse path, and converts it to a <see cref="StringCollection"/> object.
        /// </summary>
        /// <param name="value">The string to parse.</param>
        /// <returns>The collection of relative browse names.</returns>
        [NotNull]
        public StringCollection ParseRelative([NotNull] string value)
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");

            StringCollection browseNames = new StringCollection();
            CheckFormatError(TryParseRelative(value, browseNames), value);
            return browseNames;
        }

        /// <summary>
        /// Converts the string representation of browse path into a <see cref="BrowsePath"/> object.
        /// </summary>
        /// <param name="value">A string that is to be converted to a browse path.</param>
        /// <param name="browsePath">The variable where the browse path is stored.</param>
        /// <returns>If the conversion succeeds, returns <see langword="null"/>.
        /// Otherwise, returns an <see cref="IStringParsingError"/>.</returns>
        /// <remarks>The <paramref name="value"/> string can be a relative browse path, or absolute browse path.
        /// A relative browse path can be resolved into absolute path only if the <see cref="BasePath"/> is set.
        /// An absolute physical path is determined by its first character,
        /// with "/" being the first character of an absolute browse path.
        /// </remarks>
        [Pure, CanBeNull, ContractPure]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public IStringParsingError TryParse([NotNull] string value, [CanBeNull] out BrowsePath browsePath)
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");

            // The out value stays null on every error return.
            browsePath = null;
            // Only the first "/" is stripped. "//a" becomes "/a" and then fails with EmptyElement,
            // while "/" alone becomes "" and yields a path with no names.
            bool isAbsolute = IsAbsolute(value);

            // If a relative path, it needs a base
            if ((BasePath == null) && (!isAbsolute))
                return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.RelativeWithNoBase);

            // If an absolute path starting with separator, set it relative to the root
            if (isAbsolute)
                value = value.Substring(1);

            // Relative input starts from the base names so that ".." can climb into the base,
            // limited by MaximumParentDepth. Absolute input starts empty, which makes
            // minimumLength 0, and it ignores BasePath even when one is set.
            StringCollection browseNames = (BasePath != null) && (!isAbsolute)
                ? new StringCollection(BasePath.BrowseNames)
                : new StringCollection();

            IStringParsingError formatError = TryParseRelative(value, browseNames);
            if (formatError != null)
                return formatError;

            browsePath = new BrowsePath(browseNames);
            return null;
        }

        /// <summary>
        /// Converts the string representation of relative browse path into a <see cref="StringCollection"/>.
        /// </summary>
        /// <param name="value">A string that is to be converted to a string collection.</param>
        /// <param name="browseNames">The collection where the browse names are stored.</param>
        /// <returns>If the conversion succeeds, returns <see langword="null"/>;
        /// otherwise, returns an <see cref="IStringParsingError"/>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [Pure, CanBeNull, ContractPure]
        public IStringParsingError TryParseRelative([NotNull] string value,
            [NotNull] StringCollection browseNames)
        {
            Contract.Requires<ArgumentNullException>(value != null, "value");
            Contract.Requires<ArgumentNullException>(browseNames != null, "browseNames");

            // Calculate the minimum length of the collection
            int minimumLength = Math.Max(browseNames.Count - MaximumParentDepth, 0);

            // Parse the string into the browse name collection
            StringBuilder browseNameBuilder = new StringBuilder();
            StringBuilder referenceBuilder = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                // The escaped character goes into the name verbatim, so "&/" and "&." put a
                // separator or a dot into a name. An escape after reference text, as in ".&a", is
                // rejected.
                if (value[i] == '&')
                {
                    if (referenceBuilder.Length != 0)
                        return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.InvalidReference);
                    i++;
                    // A trailing "&" has nothing to escape.
                    if (i >= value.Length)
                        return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.BadlyFormedEscape);
                    browseNameBuilder.Append(value[i]);
                    continue;
                }
                // A dot starts a reference only when no name is pending. "a.b" fails with
                // InvalidBrowseName, so a dot inside a name must be written "&.".
                if (value[i] == '.')
                {
                    // A reference cannot start with a browse name
                    if (browseNameBuilder.Length != 0)
                    {
                        return BrowsePathParserUtilities.CreateError(
                            BrowsePathFormatErrorCode.InvalidBrowseName);
                    }
                    referenceBuilder.Append(value[i]);
                    continue;
                }
                if (value[i] == SeparatorCharacter)
                {
                    // At least one of the builders must be non-empty, otherwise element is empty
                    if ((browseNameBuilder.Length == 0) && (referenceBuilder.Length == 0))
                    {
                        return
                            BrowsePathParserUtilities.CreateError(
                                BrowsePathFormatErrorCode.EmptyElement);
                    }

                    var formatError = ProcessElement(browseNameBuilder, referenceBuilder,
                        minimumLength, browseNames);
                    if (formatError != null)
                        return formatError;

                    continue;
                }
                // Ordinary characters cannot follow reference text, so ".a" and "..b" fail with
                // InvalidReference.
                if (referenceBuilder.Length != 0)
                    return BrowsePathParserUtilities.CreateError(BrowsePathFormatErrorCode.InvalidReference);
                browseNameBuilder.Append(value[i]);
            }
            // Process the last element - the browse path cannot end with a new separator
            if ((browseNameBuilder.Length != 0) || (referenceBuilder.Length != 0))
            {
                var formatError = ProcessElement(browseNameBuilder, referenceBuilder, minimumLength, browseNames);
                if (formatError != null)
                    return formatError;
            }
            // Reaching here with both builders empty adds nothing and succeeds. This happens for
            // empty input or a trailing separator as in "a/".
            return null;
        }

        #endregion

        #region _BrowsePathParser

        // ToString is not overridden here, so this shows the type's full name.
        string _BrowsePathParser.DisplayString
        {
            get { return ToString(); }
        }

        bool _BrowsePathParser.IsAbsolute(string value)
        {
            // COM callers can pass null. It is mapped to "" so the NotNull contracts hold and null
            // is treated as an empty path.
            return IsAbsolute(value ?? "");
        }

        BrowsePath _BrowsePathParser.Parse(string value)
        {
            // With no BasePath, a null from COM therefore throws the format exception for a
            // relative path.
            return Parse(value ?? "");
        }

        StringCollection _BrowsePathParser.ParseRelative(string value)
        {
            return ParseRelative(value ?? "");
        }

        StringParsingError _BrowsePathParser.TryParse(string value, out object browsePath)
        {
            // Set before parsing so a COM caller sees null when parsing fails.
            browsePath = null;
            BrowsePath browsePath_;
            IStringParsingError error = TryParse(value ?? "", out browsePath_);
            if (error != null)
                return (StringParsingError)error;
            browsePath = browsePath_;
            return null;
        }

        StringParsingError _BrowsePathParser.TryParseRelative(string value, object stringCollection)
        {
            System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(stringCollection != null, "stringCollection");
            
            // The object must be a StringCollection, or the cast throws InvalidCastException. A
            // null error casts to null and signals success.
            return (StringParsingError)TryParseRelative(value ?? "", (StringCollection)stringCollection);
        }

        // Exposes the runtime type through the COM interface.
        Type _BrowsePathParser.GetType()
        {
            return GetType();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Determines if the specified parser is equal to the current parser.
        /// </summary>
        /// <param name="other">The other parser.</param>
        /// <returns><see langword="true" /> if the argument parsers are equal; otherwise, <see langword="false" />.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [Pure, ContractPure]
        protected bool Equals([NotNull] BrowsePathParser other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            if (ReferenceEquals(this, other))
                return true;
            if (BasePath != other.BasePath)
                return false;
            return MaximumParentDepth == other.MaximumParentDepth;
        }

        #endregion
    }
}
