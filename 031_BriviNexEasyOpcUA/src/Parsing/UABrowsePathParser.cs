#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Text;

using BriviNex.EasyOpc.UA.AddressSpace;

#endregion

namespace BriviNex.EasyOpc.UA.Parsing
{
    #region UABrowsePathParser Class / OPC-UA Browse Path Parser

    /// <summary>
    /// A parser for OPC-UA browse paths (the result is always an absolute path).
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UABrowsePathParser))]
    [ComVisible(true)]
    [Description("A parser for OPC-UA browse paths (the result is always an absolute path).")]
    [Designable]
    [Guid("2866A8DE-4C0D-4CC6-955B-6705FAD69A38")]
    [Instances("BriviNex.EasyOpcUAFactory.Parsing.UABrowsePathParserInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UABrowsePathParser))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UABrowsePathParser : _UABrowsePathParser
    {
        #region Constant Declarations

        /// <summary>
        /// The opening argument enclosing character that begins a node id argument.
        /// </summary>
        public const char ArgumentBeginCharacter = '[';

        /// <summary>
        /// The closing argument enclosing character that ends a node id argument.
        /// </summary>
        public const char ArgumentEndCharacter = ']';

        /// <summary>
        /// Default parsing flags.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public const UABrowsePathParsingFlags DefaultParsingFlags = UABrowsePathParsingFlags.ExtendedSyntax;

        /// <summary>
        /// The namespace for the standard nodes.
        /// </summary>
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        #endregion

        #region Fields

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePath _basePath;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePathParsingFlags _parsingFlags;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref = "UABrowsePathParser" /> class.
        /// </summary>
        public UABrowsePathParser()
            : this(UABrowsePathParsingFlags.ExtendedSyntax, DefaultBasePath, StandardNamespaceUriString)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "UABrowsePathParser" /> class.
        /// </summary>
        /// <param name = "defaultNamespaceUriString">The namespace URI for elements without namespace specification.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public UABrowsePathParser([CanBeNull] string defaultNamespaceUriString)
            : this(UABrowsePathParsingFlags.ExtendedSyntax, DefaultBasePath, defaultNamespaceUriString)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "UABrowsePathParser" /> class.
        /// </summary>
        /// <param name = "basePath">The base browse path for relative element paths.</param>
        public UABrowsePathParser([NotNull] UABrowsePath basePath)
            : this(UABrowsePathParsingFlags.ExtendedSyntax, basePath, StandardNamespaceUriString)
        {
            Require.NotNull(basePath, "basePath");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "UABrowsePathParser" /> class.
        /// </summary>
        /// <param name = "basePath">The base browse path for relative element paths.</param>
        /// <param name = "defaultNamespaceUriString">The namespace URI for elements without namespace specification.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public UABrowsePathParser([NotNull] UABrowsePath basePath, [CanBeNull] string defaultNamespaceUriString)
            : this(UABrowsePathParsingFlags.ExtendedSyntax, basePath, defaultNamespaceUriString)
        {
            Require.NotNull(basePath, "basePath");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "UABrowsePathParser" /> class.
        /// </summary>
        /// <param name = "parsingFlags">The flags controlling parsing.</param>
        /// <param name = "defaultNamespaceUriString">The namespace URI for elements without namespace specification.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        public UABrowsePathParser(UABrowsePathParsingFlags parsingFlags, [CanBeNull] string defaultNamespaceUriString)
            : this(parsingFlags, DefaultBasePath, defaultNamespaceUriString)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "UABrowsePathParser" /> class.
        /// </summary>
        /// <param name = "parsingFlags">The flags controlling parsing.</param>
        /// <param name = "basePath">The base browse path for relative element paths.</param>
        /// <param name = "defaultNamespaceUriString">The namespace URI for elements without namespace specification.</param>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
        public UABrowsePathParser(UABrowsePathParsingFlags parsingFlags, [NotNull] UABrowsePath basePath,
            [CanBeNull] string defaultNamespaceUriString)
        {
            // Every other constructor funnels here, so this check also covers the delegating
            // constructors. Those constructors repeat the check only after this one has already
            // run.
            Require.NotNull(basePath, "basePath");

            // Set the properties
            ParsingFlags = parsingFlags;
            // The ParsingFlags setter returns early when the value equals the field's default. If
            // it is given the zero flag value, UpdateParsers is not called by the setter, so the
            // explicit call below is needed to create the parsers.
            BasePath = basePath;
            DefaultNamespaceUriString = defaultNamespaceUriString;

            // This must run after DefaultNamespaceUriString is assigned, because the node id
            // parser captures that namespace when it is created. Later changes to
            // DefaultNamespaceUriString reach the node id parser when an absolute path is parsed.
            // The relative parser receives the namespace on each call instead.
            UpdateParsers();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// An empty base path.
        /// </summary>
        [NotNull]
        public static UABrowsePath DefaultBasePath
        {
            get { return UABrowsePath.Null; }
        }

        /// <summary>
        /// An OPC-UA browse path parser with default settings.
        /// </summary>
        [NotNull]
        public static UABrowsePathParser Standard
        {
            // A new instance is returned on each access, because the parser is mutable and a
            // shared instance could be changed by one caller under another.
            get { return new UABrowsePathParser(); }
        }

        #endregion

        #region Operator Overloading

        /// <summary>
        /// Indicates whether two browse path parsers are equal.
        /// </summary>
        /// <param name = "left">First browse path parser.</param>
        /// <param name = "right">Second browse path parser.</param>
        /// <returns><c>true</c> if the browse path parsers are equal.</returns>
        [Pure, System.Diagnostics.Contracts.Pure]
        public static bool operator ==([CanBeNull] UABrowsePathParser left, [CanBeNull] UABrowsePathParser right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Indicates whether two browse path parsers are not equal.
        /// </summary>
        /// <param name = "left">First browse path parser.</param>
        /// <param name = "right">Second browse path parser.</param>
        /// <returns><c>true</c> if the browse path parsers are not equal.</returns>
        [Pure, System.Diagnostics.Contracts.Pure]
        public static bool operator !=([CanBeNull] UABrowsePathParser left, [CanBeNull] UABrowsePathParser right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Makes a format error exception.
        /// </summary>
        /// <param name = "formatError">The format error.</param>
        /// <param name = "s">The string to be parsed.</param>
        /// <returns>Exception.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [Pure, System.Diagnostics.Contracts.Pure, NotNull]
        protected static FormatException MakeFormatException([NotNull] IStringParsingError formatError,
            [NotNull] string s)
        {
            Require.NotNull(formatError, "formatError");
            Require.NotNull(s, "s");

            return new UABrowsePathFormatException(formatError, s);
        }

        /// <summary>
        /// Check for a format error; throws an exception, if not null.
        /// </summary>
        /// <param name = "formatError">The format error.</param>
        /// <param name = "s">The string to be parsed.</param>
        [Pure, System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal static void CheckFormatError([CanBeNull] IStringParsingError formatError, [NotNull] string s)
        {
            Require.NotNull(s, "s");

            // A null error means success. Any non-null error becomes a UABrowsePathFormatException
            // that carries the original input.
            if (formatError != null)
            {
                throw MakeFormatException(formatError, s);
            }
        }

        /// <summary>
        /// Gets an error message from a format error.
        /// </summary>
        /// <param name = "parsingError">The format error.</param>
        /// <param name = "s">The string that was being parsed.</param>
        /// <returns>Formatted error message.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [Pure, System.Diagnostics.Contracts.Pure, NotNull]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected internal static string FormatErrorMessage([NotNull] IStringParsingError parsingError,
            [NotNull] string s)
        {
            Require.NotNull(parsingError, "parsingError");
            Require.NotNull(s, "s");

            // The message embeds the full input string and the symbolic error code, which helps
            // find the failing path in logs.
            string errorMessage = string.Format(CultureInfo.CurrentCulture,
                "OPC-UA browse path format error: {0}\nThe string to be parsed: \"{1}\".\nSymbolic code: {2}.",
                parsingError.Message, s, parsingError.Code);

            return errorMessage;
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// The base path for relative input paths. A null browse path if none given.
        /// </summary>
        /// <exception cref = "ArgumentNullException">The property value being set is null reference.</exception>
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UABrowsePath))]
        [Description("The base path for relative input paths. A null browse path if none given.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UABrowsePath BasePath
        {
            get { return _basePath; }
            set
            {
                // Null is rejected, so "no base path" must be expressed with UABrowsePath.Null,
                // which TryParse tests through IsNull.
                Require.NotNull(value, "value");

                _basePath = value;
            }
        }

        /// <summary>
        /// The namespace URI to be used with all elements that do not explicitly specify a namespace.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue("http://opcfoundation.org/UA/")]
        [Description("The namespace URI to be used with all elements that do not explicitly specify a namespace.")]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        public string DefaultNamespaceUriString { get; set; }

        /// <summary>
        /// The parsing flags to be used.
        /// </summary>
        [DefaultValue(DefaultParsingFlags)]
        [Description("The parsing flags to be used.")]
        [ValidValues(typeof(UABrowsePathParsingFlags))]
        [PropertyBehavior(true)]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public UABrowsePathParsingFlags ParsingFlags
        {
            get { return _parsingFlags; }
            set
            {
                // Rebuilding the parsers only when the flags actually change avoids creating a new
                // node id parser on every assignment.
                if (value == _parsingFlags)
                    return;

                _parsingFlags = value;
                // This keeps RelativeBrowsePathParser in step with the ExtendedSyntax bit. It also
                // rebuilds NodeIdParser with the current namespace.
                UpdateParsers();
            }
        }

        #endregion

        #region _UABrowsePathParser Members

        string _UABrowsePathParser.DisplayString
        {
            get { return ToString(); }
        }

        bool _UABrowsePathParser.IsAbsolute(string value)
        {
            // COM callers may pass null. It is treated as an empty string, so the NotNull check in
            // the public overload is never hit from this interface.
            return IsAbsolute(value ?? "");
        }

        UABrowsePath _UABrowsePathParser.Parse(string value)
        {
            return Parse(value ?? "");
        }

        UABrowsePathElementCollection _UABrowsePathParser.ParseRelative(string value)
        {
            return ParseRelative(value ?? "");
        }

        StringParsingError _UABrowsePathParser.TryParse(string value, out object browsePath)
        {
            // The COM out value is set before parsing so that callers see UABrowsePath.Null, not
            // an unassigned object, when parsing fails.
            browsePath = UABrowsePath.Null;
            UABrowsePath browsePathT;
            IStringParsingError error = TryParse(value ?? "", out browsePathT);
            if (error != null)
                return (StringParsingError)error;
            browsePath = browsePathT;
            return null;
        }

        StringParsingError _UABrowsePathParser.TryParseRelative(string value, object browsePathElementCollection)
        {
            // The collection arrives typed as object over COM. The cast below throws
            // InvalidCastException when it is not a UABrowsePathElementCollection.
            Require.NotNull(browsePathElementCollection, "browsePathElementCollection");

            // The cast to StringParsingError assumes the relative parser returns that concrete
            // error type, or null.
            return (StringParsingError)TryParseRelative(value ?? "",
                (UABrowsePathElementCollection)browsePathElementCollection);
        }

        Type _UABrowsePathParser.GetType()
        {
            return GetType();
        }

        #endregion

        /// <summary>
        /// The node ID parser.
        /// </summary>
        [NotNull, Description("The node ID parser.")]
        protected IUANodeIdParser NodeIdParser { get; private set; }

        /// <summary>
        /// The relative browse path parser.
        /// </summary>
        [NotNull, Description("The relative browse path parser.")]
        private IUARelativeBrowsePathParser RelativeBrowsePathParser { get; set; }

        #region Private Methods

        /// <summary>
        /// Attempts to parse a string as an OPC-UA browse path.
        /// </summary>
        /// <param name = "value">The string to be parsed.</param>
        /// <returns>Null if successful, or an object describing the error if unsuccessful.</returns>
        [Pure, System.Diagnostics.Contracts.Pure, CanBeNull]
        private IStringParsingError TryParse([NotNull] string value, [CanBeNull] out UANodeId startingNodeId,
            [CanBeNull] out UABrowsePathElementCollection browsePathElementCollection)
        {
            // Initialize out value
            browsePathElementCollection = null;

            // What follows depends on whether we got an absolute path, or a relative path
            bool isAbsolutePath = IsAbsolute(value);
            // A relative path can only be resolved against a base path. With a null base, any
            // input not starting with '[' fails here with RelativeWithNoBase, so an empty string
            // is rejected too.
            if (BasePath.IsNull && !isAbsolutePath)
            {
                // Relative path and null base path.
                startingNodeId = null;
                // The out parameter must be assigned on every return path, so it is set to null
                // before the error is returned.
                return UABrowsePathParserUtilities.CreateError(UABrowsePathFormatErrorCode.RelativeWithNoBase);
            }
            if (isAbsolutePath)
            {
                // Absolute path; trim the initial '['
                value = value.Substring(1);

                // Scan the node id up to the terminating ']'
                string nodeIdString;
                // The node id may itself contain ']' when it is ampersand-escaped, so scanning
                // goes through the unescaping helper rather than an IndexOf on ']'. The remainder
                // starts at the terminating ']' when one is found.
                BriviNex.BaseLib.AmpersandEscaped.ParseAndUnescapeUntil(value, s => s[0] == ArgumentEndCharacter, out nodeIdString, out value);
                // An empty remainder means no unescaped ']' followed the node id, as in
                // "[ns=2;s=Tank" with no closing bracket.
                if (value.IsEmpty())
                {
                    startingNodeId = null;
                    return UABrowsePathParserUtilities.CreateError(UABrowsePathFormatErrorCode.ArgumentEndCharacterExpected);
                }
                // Trim the terminating ']'
                value = value.Substring(1);
                // Parse the node id now, with a node id parser that uses the current namespace
                NodeIdParser = new UANodeIdParser(DefaultNamespaceUriString);
                IStringParsingError nodeIdStringParsingError = NodeIdParser.TryParse(nodeIdString, out startingNodeId);
                if (nodeIdStringParsingError != null)
                {
                    return nodeIdStringParsingError;
                }
            }
            else
            {
                // For a relative path, the starting node is the base path's starting node, and the
                // base elements are copied into the collection below. For example, a base path of
                // [X]/A/B with input "C" yields [X]/A/B/C.
                startingNodeId = BasePath.StartingNodeId;
            }

            // Create the element collection
            browsePathElementCollection = (BasePath.IsNull || isAbsolutePath)
                ? new UABrowsePathElementCollection()
                : new UABrowsePathElementCollection(BasePath.Elements);

            // Parse the relative path
            return TryParseRelative(value, browsePathElementCollection);
        }

        /// <summary>
        /// Updates parsers based on settings.
        /// </summary>
        private void UpdateParsers()
        {
            NodeIdParser = new UANodeIdParser(DefaultNamespaceUriString);

            // The basic parser is chosen only when the ExtendedSyntax bit is clear. Other flag
            // bits do not affect which parser is chosen. The extended parser is the shared
            // Standard instance, while the basic one is created anew each time.
            RelativeBrowsePathParser = ((ParsingFlags & UABrowsePathParsingFlags.ExtendedSyntax) == 0)
                ? new BasicUARelativeBrowsePathParser()
                : ExtendedUARelativeBrowsePathParser.Standard;
        }

        /// <summary>
        /// Indicates whether another <see cref = "UABrowsePathParser" /> instance is equal to this instance.
        /// </summary>
        /// <param name = "other">Another <see cref = "UABrowsePathParser" /> instance.</param>
        /// <returns>True if the other object is equal to this instance.</returns>
        [Pure, System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UABrowsePathParser other)
        {
            Require.NotNull(other, "other");

            // Two parsers are equal when their flags, base path and default namespace match. The
            // derived sub-parsers are not compared because they follow from these settings.
            return ReferenceEquals(this, other) ||
                   (ParsingFlags == other.ParsingFlags && BasePath == other.BasePath &&
                    DefaultNamespaceUriString == other.DefaultNamespaceUriString);
        }

        /// <summary>
        /// Used by property grid to reset BasePath.
        /// </summary>
        protected void ResetBasePath()
        {
            BasePath = DefaultBasePath;
        }

        /// <summary>
        /// Used by property grid to test whether to serialize BasePath.
        /// </summary>
        /// <returns>True if property should be serialized.</returns>
        protected bool ShouldSerializeBasePath()
        {
            // The base path is serialized only when it differs from the null browse path, which is
            // what ResetBasePath restores.
            return BasePath != DefaultBasePath;
        }

        #endregion

        #region Public Overriding Methods

        /// <summary>
        /// Indicates whether another object is equal to this instance.
        /// </summary>
        /// <param name = "obj">An object to compare with this instance.</param>
        /// <returns>True if the other object is equal to this instance.</returns>
        [Pure, System.Diagnostics.Contracts.Pure]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact runtime type keeps equality symmetric between a base instance
            // and a derived instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((UABrowsePathParser)obj);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>A suitable hash code.</returns>
        [Pure, System.Diagnostics.Contracts.Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                // XOR of the three component hashes matches the fields used by Equals. A null
                // namespace contributes 0.
                return ParsingFlags.GetHashCode() ^
                               BasePath.GetHashCode() ^
                               (DefaultNamespaceUriString == null ? 0 : DefaultNamespaceUriString.GetHashCode());
            }
        }

        /// <summary>
        /// Determines whether a given browse path string determines an absolute browse path.
        /// </summary>
        /// <param name = "value">The string to be parsed.</param>
        /// <returns>True if the string is an absolute browse path.</returns>
        [Pure, System.Diagnostics.Contracts.Pure]
        [Description("Determines whether a given browse path string determines an absolute browse path.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool IsAbsolute([NotNull] string value)
        {
            Require.NotNull(value, "value");

            // Only a leading '[' marks an absolute path. Leading whitespace makes the path
            // relative.
            return !string.IsNullOrEmpty(value) && (value[0] == ArgumentBeginCharacter);
        }

        /// <summary>
        /// Parses a string containing an absolute browse path, and returns a corresponding browse path object.
        /// </summary>
        /// <param name = "value">The string to be parsed.</param>
        /// <returns>The parsed object.</returns>
        [Pure, System.Diagnostics.Contracts.Pure, NotNull]
        [Description("Parses a string containing an absolute browse path, and returns a corresponding browse path object.")]
        public UABrowsePath Parse([NotNull] string value)
        {
            Require.NotNull(value, "value");

            UABrowsePath result;
            CheckFormatError(TryParse(value, out result), value);
            return result;
        }

        /// <summary>
        /// Parses a string containing a relative browse path, and returns a corresponding browse path element collection.
        /// </summary>
        /// <param name = "value">The string to be parsed.</param>
        /// <returns>The parsed object.</returns>
        [Pure, System.Diagnostics.Contracts.Pure, NotNull]
        [Description("Parses a string containing a relative browse path, and returns a corresponding browse path element collection.")]
        public UABrowsePathElementCollection ParseRelative([NotNull] string value)
        {
            Require.NotNull(value, "value");

            // Relative parsing ignores BasePath and always starts from an empty collection.
            UABrowsePathElementCollection result = new UABrowsePathElementCollection();
            CheckFormatError(TryParseRelative(value, result), value);
            return result;
        }

        /// <summary>
        /// Attempts to parse a string containing an absolute browse path.
        /// </summary>
        /// <param name = "value">The string to be parsed.</param>
        /// <param name = "browsePath">When the parsing is successful, receives the parsed object.</param>
        /// <returns>Null if successful, or an object describing the error if unsuccessful.</returns>
        [CanBeNull, Pure, System.Diagnostics.Contracts.Pure]
        [Description("Attempts to parse a string containing an absolute browse path.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public IStringParsingError TryParse([NotNull] string value, [NotNull] out UABrowsePath browsePath)
        {
            Require.NotNull(value, "value");

            // The out value defaults to the null browse path, so it is never a null reference even
            // when an error is returned.
            browsePath = UABrowsePath.Null;

            UANodeId startingNodeId;
            UABrowsePathElementCollection browsePathElementCollection;
            IStringParsingError error = TryParse(value, out startingNodeId, out browsePathElementCollection);
            if (error != null)
            {
                return error;
            }
            // This is reached only on success, and then startingNodeId has been set either from
            // the bracketed argument or from the base path.
            browsePath = new UABrowsePath(startingNodeId, browsePathElementCollection);
            return null;
        }

        /// <summary>
        /// Attempts to parse a string containing a relative browse path.
        /// </summary>
        /// <param name = "value">The string to be parsed.</param>
        /// <param name = "browsePathElementCollection">The collection to receive the parsed browse path.</param>
        /// <returns>Null if successful, or an object describing the error if unsuccessful.</returns>
        [CanBeNull, Pure, System.Diagnostics.Contracts.Pure]
        [Description("Attempts to parse a string containing a relative browse path.")]
        public IStringParsingError TryParseRelative([NotNull] string value,
            [NotNull] UABrowsePathElementCollection browsePathElementCollection)
        {
            Require.NotNull(value, "value");
            Require.NotNull(browsePathElementCollection, "browsePathElementCollection");

            // On failure, the collection may already hold elements appended before the error was
            // found. Callers that reuse a collection should not rely on its contents after an
            // error.
            return RelativeBrowsePathParser.TryParse(value, DefaultNamespaceUriString, browsePathElementCollection);
        }

        #endregion
    }

    #endregion
}
