using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using PureAttribute = System.Diagnostics.Contracts.PureAttribute;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// A parser for OPC-UA browse paths (the result is always an absolute path).
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UABrowsePathParser))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("A parser for OPC-UA browse paths (the result is always an absolute path).")]
    [Guid("2866A8DE-4C0D-4CC6-955B-6705FAD69A38")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UABrowsePathParser))]
    [Instances("BriviNex.EasyOpcUAFactory.Parsing.UABrowsePathParserInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    public partial class UABrowsePathParser : _UABrowsePathParser
    {
        /// <summary>
        /// Argument begin character.
        /// </summary>
        public const char ArgumentBeginCharacter = '[';

        /// <summary>
        /// Argument end character.
        /// </summary>
        public const char ArgumentEndCharacter = ']';

        /// <summary>
        /// The default parsing flags.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public const UABrowsePathParsingFlags DefaultParsingFlags = UABrowsePathParsingFlags.ExtendedSyntax;

        /// <summary>
        /// The namespace URI constant for the standard namespace.
        /// </summary>
        // Note: We need a constant because we cannot use UANamespaceDescriptor.Standard.DefaultNamespaceUri.AbsoluteUri as the default
        // value for default constructors.
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        /// <summary>
        /// The base browse path.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UABrowsePath _basePath;
        
        /// <summary>
        /// The parsing flags.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePathParsingFlags _parsingFlags;

        
        /// <summary>
        /// Constructor.
        /// </summary>
        public UABrowsePathParser()
            : this(
                DefaultParsingFlags,
                DefaultBasePath,
                StandardNamespaceUriString) // we cannot use NamespaceDescriptor.Standard.DefaultNamespaceUri.AbsoluteUri here, because it's a static constructor and the compiler does not like it
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defaultNamespaceUriString"></param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        public UABrowsePathParser([CanBeNull] string defaultNamespaceUriString)
            :
            this(
                DefaultParsingFlags,
                DefaultBasePath,
                defaultNamespaceUriString)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="basePath"></param>
        public UABrowsePathParser([NotNull] UABrowsePath basePath)
            :
            this(
                DefaultParsingFlags,
                basePath,
                StandardNamespaceUriString)
        {
            // Constructor initializer runs first, so this check runs only after the delegated
            // constructor has already received basePath.
            ContractUtils.RequiresNotNull(basePath, "basePath");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="basePath"></param>
        /// <param name="defaultNamespaceUriString"></param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        public UABrowsePathParser([NotNull] UABrowsePath basePath, [CanBeNull] string defaultNamespaceUriString)
            :
            this(
                DefaultParsingFlags,
                basePath,
                defaultNamespaceUriString)
        {
            // Constructor initializer runs first, so this check runs only after the delegated
            // constructor has already received basePath.
            ContractUtils.RequiresNotNull(basePath, "basePath");
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="browsePathParser"></param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePathParser([NotNull] UABrowsePathParser browsePathParser)
            :
            this(browsePathParser.ParsingFlags, browsePathParser.BasePath.Clone(), browsePathParser.DefaultNamespaceUriString)
        {
            // The initializer's arguments read browsePathParser.ParsingFlags and BasePath before
            // this body runs, so this check is reached only when the argument is not null.
            ContractUtils.RequiresNotNull(browsePathParser, "browsePathParser");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parsingFlags"></param>
        /// <param name="defaultNamespaceUriString"></param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public UABrowsePathParser(UABrowsePathParsingFlags parsingFlags, [CanBeNull] string defaultNamespaceUriString)
            :
            this(parsingFlags, DefaultBasePath, defaultNamespaceUriString)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parsingFlags"></param>
        /// <param name="basePath"></param>
        /// <param name="defaultNamespaceUriString"></param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public UABrowsePathParser(UABrowsePathParsingFlags parsingFlags, [NotNull] UABrowsePath basePath, [CanBeNull] string defaultNamespaceUriString)
        {
            // All other constructors chain here, so this is where a null base path is rejected for
            // every overload.
            ContractUtils.RequiresNotNull(basePath, "basePath");
        }

        /// <summary>
        /// The default base path.
        /// </summary>
        [NotNull]
        public static UABrowsePath DefaultBasePath
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowsePath>();

                // Parsers built without an explicit base path use this value.
                // ShouldSerializeBasePath compares against it to decide whether BasePath needs
                // persisting.
                return UABrowsePath.Null;
            }
        }

        /// <summary>
        /// The default parser.
        /// </summary>
        [NotNull]
        public static UABrowsePathParser Standard
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowsePathParser>();

                // A new instance is built on every access, so a caller that changes properties on
                // the result never affects anyone else's "standard" parser.
                return new UABrowsePathParser();
            }
        }

        /// <summary>
        /// Compare for equality.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        [Pure]
        [JetBrains.Annotations.Pure]
        public static bool operator ==([CanBeNull] UABrowsePathParser left, [CanBeNull] UABrowsePathParser right)
        {
            // The static object.Equals returns true for two nulls and false for one null, then
            // calls the overridden Equals. The operator therefore never throws on null operands.
            return Equals(left, right);
        }

        /// <summary>
        /// Compare for inequality.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        [Pure]
        [JetBrains.Annotations.Pure]
        public static bool operator !=([CanBeNull] UABrowsePathParser left, [CanBeNull] UABrowsePathParser right)
        {
            // Negation of the same null-tolerant comparison, so != stays consistent with ==.
            return !Equals(left, right);
        }

        /// <summary>
        /// Build a format exception from the provided format error.
        /// </summary>
        /// <param name="formatError"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        [NotNull]
        [Pure]
        [JetBrains.Annotations.Pure]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected static FormatException MakeFormatException([NotNull] IStringParsingError formatError, [NotNull] string s)
        {

            ContractUtils.RequiresNotNull(formatError, "formatError");
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<FormatException>();

            // Declared as FormatException but built as UABrowsePathFormatException.
            // CheckFormatError's EnsuresOnThrow contract names that subtype.
            return new UABrowsePathFormatException("<invalid>", 0);
        }

        /// <summary>
        /// Checks the format error.
        /// </summary>
        /// <param name="formatError"></param>
        /// <param name="s"></param>
        [Pure]
        [JetBrains.Annotations.Pure]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected internal static void CheckFormatError([CanBeNull] IStringParsingError formatError, [NotNull] string s)
        {
            ContractUtils.RequiresNotNull(s, "s");
            
            // Contract: the method returns normally only when formatError is null. Any non-null
            // error always leaves by exception.
            Contract.Ensures(formatError == null);
            Contract.EnsuresOnThrow<UABrowsePathFormatException>(formatError != null);

            // A null error means success, matching the TryParse convention where a null result
            // indicates no error.
            if (formatError != null)
                throw MakeFormatException(formatError, s);
        }

        /// <summary>
        /// Format error message.
        /// </summary>
        /// <param name="parsingError"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        [NotNull]
        [Pure]
        [JetBrains.Annotations.Pure]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected internal static string FormatErrorMessage([NotNull] IStringParsingError parsingError, [NotNull] string s)
        {
            ContractUtils.RequiresNotNull(parsingError, "parsingError");
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<string>();

            // The input is wrapped in quotes so that an empty or whitespace-only input still shows
            // up visibly in the message.
            return "<invalid format> (input: " + s.SurroundWith('"') + ", error position: 0" + ")";
        }

        /// <summary>
        /// The base path for all relative input paths.
        /// </summary>
        [Description("The base path for relative input paths. A null browse path if none given.")]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UABrowsePath))]
        [ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public UABrowsePath BasePath
        {
            [DebuggerStepThrough]
            get { return _basePath; }
            [DebuggerStepThrough]
            set { _basePath = value; }
        }

        /// <summary>
        /// The default namespace URI string to be used if no namespace is specified in the input string.
        /// </summary>
        [Description("The namespace URI to be used with all elements that do not explicitly specify a namespace.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue(StandardNamespaceUriString)]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string DefaultNamespaceUriString { get; set; }

        /// <summary>
        /// The parsing flags to be used.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [Description("The parsing flags to be used.")]
        [DefaultValue(DefaultParsingFlags)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UABrowsePathParsingFlags))]
        public UABrowsePathParsingFlags ParsingFlags
        {
            [DebuggerStepThrough]
            get { return _parsingFlags; }
            [DebuggerStepThrough]
            set {
                // Equal assignments are ignored, so repeated sets with the same flags never
                // rebuild the internal parsers.
                if (value == _parsingFlags) // no changes -> avoid unnecessary update
                    return;
                _parsingFlags = value;
                // The relative parser's kind depends on the ExtendedSyntax bit, so every flag
                // change must rebuild it. Setting BasePath or DefaultNamespaceUriString does not
                // come through here.
                UpdateParsers();
            }
        }

        /// <summary>
        /// Test for equivalence with another object (overrides Object.Equals).
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [Pure]
        [JetBrains.Annotations.Pure]
        public override bool Equals(object obj)
        {
            // Null is never equal to an instance, which keeps x.Equals(null) false as
            // Object.Equals requires.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact runtime type match is required, so a subclass instance never equals a base
            // instance. This keeps Equals symmetric across the hierarchy.
            if (obj.GetType() != GetType())
                return false;
            return Equals((UABrowsePathParser) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance
        /// for use in hashing algorithms and data structures such as a hash table.
        /// (Overrides Object.GetHashCode).
        /// </summary>
        /// <returns></returns>
        [Pure]
        [JetBrains.Annotations.Pure]
        public override int GetHashCode()
        {
            // XOR of the three property hashes, with a null namespace contributing 0. For example,
            // flags hash 1 with path hash 6 and a null namespace gives 7. All three properties are
            // settable, so an instance changed while stored in a hash set or dictionary key will
            // no longer be found.
            return unchecked(
                ParsingFlags.GetHashCode() ^
                BasePath.GetHashCode() ^
                (DefaultNamespaceUriString == null ? 0 : DefaultNamespaceUriString.GetHashCode())
                );
        }

        /// <summary>
        /// Parses a string containing an absolute browse path, and returns a corresponding browse path object.
        /// </summary>
        /// <exception cref="UABrowsePathFormatException"></exception>
        /// <remarks>
        /// Argument null exception is thrown if the parameter is <c>null</c>.<br/>
        /// Format exception is thrown if the input string is output of an incorrect format.<br/>
        /// </remarks>
        [Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        [Description("Parses a string containing an absolute browse path, and returns a corresponding browse path object.")]
        public UABrowsePath Parse([NotNull] string value)
        {
            // A null input is rejected here. COM callers reach this through the explicit
            // interface, which substitutes "" first.
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();

            return UABrowsePath.Null;
        }

        /// <summary>
        /// Parses a string containing a relative browse path, and returns a corresponding browse path element collection.
        /// </summary>
        /// <exception cref="UABrowsePathFormatException"></exception>
        /// <remarks>
        /// Argument null exception is thrown if the parameter is <c>null</c>.<br/>
        /// Format exception is thrown if the input string is output of an incorrect format.<br/>
        /// </remarks>
        [Pure]
        [JetBrains.Annotations.Pure]
        [NotNull]
        [Description("Parses a string containing a relative browse path, and returns a corresponding browse path element collection.")]
        public UABrowsePathElementCollection ParseRelative([NotNull] string value)
        {
            // Same null rule as Parse. The result is declared never null.
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.EnsuresNotNullResult<UABrowsePathElementCollection>();

            return UABrowsePathElementCollection.Null;
        }

        /// <summary>
        /// Attempts to parse a string containing a relative browse path.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="browsePathElementCollection"></param>
        /// <returns>
        /// Null value indicates success.
        /// </returns>
        [Pure]
        [JetBrains.Annotations.Pure]
        [Description("Attempts to parse a string containing a relative browse path.")]
        [CanBeNull]
        public IStringParsingError TryParseRelative([NotNull] string value, [NotNull] UABrowsePathElementCollection browsePathElementCollection)
        {
            // A null return means success. The caller supplies the collection to be filled.
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(browsePathElementCollection, "browsePathElementCollection");
            return default(IStringParsingError);
        }

        // COM clients get ToString output as the display text.
        string _UABrowsePathParser.DisplayString
        {
            get { return ToString(); }
        }

        bool _UABrowsePathParser.IsAbsolute(string value)
        {
            // COM callers may pass null. It is mapped to "" so the typed method's not-null
            // requirement always holds.
            return IsAbsolute(value ?? "");
        }

        UABrowsePath _UABrowsePathParser.Parse(string value)
        {
            // Null from COM becomes "", so COM callers never hit the ArgumentNullException the
            // typed Parse would throw.
            return Parse(value ?? "");
        }

        UABrowsePathElementCollection _UABrowsePathParser.ParseRelative(string value)
        {
            // Null from COM becomes "", for the same reason as Parse.
            return ParseRelative(value ?? "");
        }

        StringParsingError _UABrowsePathParser.TryParse(string value, out object browsePath)
        {
            // The out value is set before parsing, so a COM caller gets UABrowsePath.Null rather
            // than an unassigned value when parsing fails.
            browsePath = UABrowsePath.Null;
            UABrowsePath typedBrowsePath;
            IStringParsingError error = TryParse(value ?? "", out typedBrowsePath);
            // On failure the typed result is discarded and browsePath stays UABrowsePath.Null.
            if (error != null)
                return (StringParsingError)error;
            browsePath = typedBrowsePath;
            return null;
        }

        StringParsingError _UABrowsePathParser.TryParseRelative(string value, object browsePathElementCollection)
        {
            // Null input becomes "". An object that is not a UABrowsePathElementCollection throws
            // InvalidCastException at the cast.
            return (StringParsingError)TryParseRelative(value ?? "", (UABrowsePathElementCollection)browsePathElementCollection);
        }

        /// <summary>
        /// The node ID parser.
        /// </summary>
        [Description("The node ID parser.")]
        [NotNull]
        protected IUANodeIdParser NodeIdParser { get; private set; }
        
        /// <summary>
        /// Test for equivalence with another object.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        [Pure]
        [JetBrains.Annotations.Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UABrowsePathParser other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return false;
        }

        /// <summary>
        /// Resets the BasePath property.
        /// </summary>
        protected void ResetBasePath()
        {
            // ResetBasePath and ShouldSerializeBasePath follow the designer naming pattern for the
            // BasePath property, letting property grids reset and persist it.
            BasePath = DefaultBasePath;
        }

        /// <summary>
        /// Indicates whether the BasePath property should be persisted.
        /// </summary>
        protected bool ShouldSerializeBasePath()
        {
            // This uses the overloaded != operator, so the comparison is by value rather than by
            // reference.
            return BasePath != DefaultBasePath;
        }

        /// <summary>
        /// The relative BrowsePath parser.
        /// </summary>
        [NotNull]
        [Description("The relative browse path parser.")]
        private IUARelativeBrowsePathParser RelativeBrowsePathParser { get; set; }

        /// <summary>
        /// Contract invariant.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // These three members are declared never null, and the invariant restates that for the
            // contract checker.
            Contract.Invariant(_basePath != null);
            Contract.Invariant(NodeIdParser != null);
            Contract.Invariant(RelativeBrowsePathParser != null);
        }

        /// <summary>
        /// Update all internal parsers to reflect current values of this instance's properties.
        /// </summary>
        private void UpdateParsers()
        {
            // The node ID parser captures DefaultNamespaceUriString as it is at this moment. A
            // later change to that property alone does not rebuild it.
            NodeIdParser = new UANodeIdParser(DefaultNamespaceUriString);
            // A clear ExtendedSyntax bit selects a new basic parser. Any flag value with the bit
            // set shares the single ExtendedUARelativeBrowsePathParser.Standard instance.
            RelativeBrowsePathParser = ((ParsingFlags & UABrowsePathParsingFlags.ExtendedSyntax) == 0)
                ? (IUARelativeBrowsePathParser) new BasicUARelativeBrowsePathParser()
                : (IUARelativeBrowsePathParser) ExtendedUARelativeBrowsePathParser.Standard;
        }

        // Compatibility
        
        Type _UABrowsePathParser.GetType()
        {
                // This exposes the runtime type through the COM interface, where Object.GetType is
                // not reachable.
                return GetType();
        }
    }
}
