namespace BriviNex.EasyOpc.UA
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Contracts;

    /// <summary>
    /// Implements the browse path from the OPC-UA specification.
    /// </summary>
    [TypeConverter(typeof(UABrowsePathConverter))]
    [Serializable]
    [Designable]
    public partial class UABrowsePath
    {
        #region Public constants

        /// <summary>
        /// A default value for <see cref="AsString">AsString</see>.
        /// </summary>
        public const string DefaultAsString = "";

        /// <summary>
        /// Determines the default value for use in schema (efficiency of serialization).
        /// </summary>
        public const bool DefaultIsEmpty = true;

        /// <summary>
        /// Determines the default value for use in schema (efficiency of serialization).
        /// </summary>
        public const bool DefaultIsNull = true;

        /// <summary>
        /// Determines the default value for use in schema (efficiency of serialization).
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public const UABrowsePathParsingFlags DefaultParsingFlags = UABrowsePathParsingFlags.ExtendedSyntax;

        /// <summary>
        /// The character beginning an OPC-UA argument.
        /// </summary>
        public const char ArgumentBeginCharacter = '[';

        /// <summary>
        /// The character ending an OPC-UA argument.
        /// </summary>
        public const char ArgumentEndCharacter = ']';

        /// <summary>
        /// The namespace URI of the standard OPC-UA namespace.
        /// </summary>
        public const string StandardNamespaceUriString = @"http://opcfoundation.org/UA/";

        #endregion

        #region Public constructors

        /// <summary>
        /// Initializes a new instance of this class with specified components.
        /// </summary>
        public UABrowsePath()
            : this(DefaultStartingNodeId)
        {
            // Nothing else here.
        }

        /// <summary>
        /// Initializes a new instance of this class by copying another one.
        /// </summary>
        /// <param name="browsePath">The other instance to copy from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePath([NotNull] UABrowsePath browsePath)
            : this(new UANodeId(browsePath.StartingNodeId))
        {
            ContractUtils.RequiresNotNull(browsePath, "browsePath");
            Contract.Requires<ArgumentException>(browsePath.BrowsePathElements != null,
                "browsePath.BrowsePathElements");
            Contract.Requires(browsePath.StartingNodeId != null);
            // Nothing else here
        }

        #endregion

        #region Public constructors and initialization methods

        /// <summary>
        /// Initializes a new instance of this class with specified components.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePath([NotNull] UANodeId startingNodeId)
        {
            ContractUtils.RequiresNotNull(startingNodeId, "startingNodeId");
            BrowsePathElements = new Collection<UABrowsePathElement>();
            // BrowsePathElements is always non-null after construction; its setter is private and
            // only ever receives a new empty collection.
            StartingNodeId = startingNodeId;
        }

        #endregion

        /// <summary>
        /// Returns a null value of this type.
        /// </summary>
        [NotNull]
        public static UABrowsePath Null
        {
            // Every call builds a fresh instance, so changing the returned object never affects
            // later callers.
            get
            {
                ContractUtils.EnsuresNotNullResult<UABrowsePath>();
                return new UABrowsePath();
            }
        }

        /// <summary>
        /// Default value for starting node ID of the browse path.
        /// </summary>
        [NotNull]
        public static UANodeId DefaultStartingNodeId
        {
            // A new node ID on every call keeps callers from sharing and altering one default
            // instance.
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return new UANodeId();
            }
        }

        #region Operators

        /// <summary>
        /// Returns a concatenation of <paramref name="browsePath"/> and <paramref name="element"/>.
        /// The result is a new instance.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UABrowsePath operator +(
            [NotNull] UABrowsePath browsePath, [NotNull] UABrowsePathElement element)
        {
            ContractUtils.RequiresNotNull(browsePath, "browsePath");
            ContractUtils.RequiresNotNull(element, "element");
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();

            // Add clones the left operand, so both operands stay unchanged.
            return Add(browsePath, element);
        }

        /// <summary>
        /// Returns a value indicating equality of <paramref name="left"/> and <paramref name="right"/>.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool operator ==([CanBeNull] UABrowsePath left, [CanBeNull] UABrowsePath right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Returns a value indicating non-equality of <paramref name="left"/> and <paramref name="right"/>.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public static bool operator !=([CanBeNull] UABrowsePath left, [CanBeNull] UABrowsePath right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public static (shared) methods

        /// <summary>
        /// A branch function (to be used in expressions) corresponding to <see cref="Add(UABrowsePath, UABrowsePathElement)"/>.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UABrowsePath Add(
            [NotNull] UABrowsePath browsePath, [NotNull] UABrowsePathElement element)
        {
            ContractUtils.RequiresNotNull(browsePath, "browsePath");
            ContractUtils.RequiresNotNull(element, "element");
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();

            // The clone makes its own copies of the node ID and of every element, so appending to
            // it leaves browsePath untouched.
            var result = browsePath.Clone();
            result.AppendBrowsePathElement(element);
            return result;
        }

        /// <summary>
        /// A branch function (to be used in expressions) corresponding to <see cref="CheckFormatError"/>.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static void CheckFormatError(UABrowsePathFormatError formatError, [NotNull] string s)
        {
            ContractUtils.RequiresNotNull(s, "s");
            // The method returns normally only for None; every other value ends in a
            // UABrowsePathFormatException.
            Contract.Ensures(formatError == UABrowsePathFormatError.None);
            Contract.EnsuresOnThrow<UABrowsePathFormatException>(formatError != UABrowsePathFormatError.None);

            // If formatError != UABrowsePathFormatError.None, an exception must be thrown.
            if (formatError != UABrowsePathFormatError.None)
                throw MakeFormatException(formatError, s);
        }

        /// <summary>
        /// A branch function (to be used in expressions) corresponding to <see cref="FormatErrorMessage"/>.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public static string FormatErrorMessage(UABrowsePathFormatError formatError, [NotNull] string s)
        {
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<string>();

            switch (formatError)
            {
                case UABrowsePathFormatError.None:
                    // None has no message of its own and falls back to the generic unknown-error
                    // text, as do values not listed here.
                    return Utilities.UnknownErrorMessage;
                case UABrowsePathFormatError.NullArgument:
                    return Utilities.ArgumentNullErrorMessage();
                case UABrowsePathFormatError.UnexpectedEndOfString:
                    return string.Format("Unexpected end of string in OPC-UA browse path string: \"{0}\".", s);
                case UABrowsePathFormatError.InvalidSlash:
                    return string.Format("Invalid slash in OPC-UA browse path string: \"{0}\".", s);
                case UABrowsePathFormatError.NoElement:
                    return string.Format("No element present in OPC-UA browse path string: \"{0}\".", s);
                case UABrowsePathFormatError.NoExclamation:
                    return string.Format("No exclamation point present in OPC-UA browse path string: \"{0}\".", s);
                case UABrowsePathFormatError.InvalidNamespaceIndex:
                    return string.Format("Invalid namespace index in OPC-UA browse path string:\"{0}\".", s);
                case UABrowsePathFormatError.NoReferenceName:
                    return string.Format("No reference name present in OPC-UA browse path string: \"{0}\".", s);
                case UABrowsePathFormatError.NoBrowseName:
                    return string.Format("No name present in OPC-UA browse path string: \"{0}\".", s);
                case UABrowsePathFormatError.InvalidArgument:
                    return string.Format("Invalid argument in OPC-UA browse path string: \"{0}\".", s);
                default:
                    return Utilities.UnknownErrorMessage;
            }
        }

        /// <summary>
        /// A branch function (to be used in expressions) for creating exceptions corresponding to format errors.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [NotNull]
        public static FormatException MakeFormatException(UABrowsePathFormatError formatError, [NotNull] string s)
        {
            ContractUtils.RequiresNotNull(s, "s");
            ContractUtils.EnsuresNotNullResult<FormatException>();

            // The declared return type is FormatException, but the object is always a
            // UABrowsePathFormatException carrying the error kind and the input string.
            return new UABrowsePathFormatException(formatError, s);
        }

        /// <summary>
        /// Converts a string to UA browse path instance.
        /// </summary>
        /// <exception cref="UABrowsePathFormatException">
        /// <paramref name="value"/> is not a valid OPC-UA browse path string.</exception>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public static UABrowsePath Parse(
            [NotNull] string value, [NotNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(defaultNamespaceUriString, "defaultNamespaceUriString");
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();

            // The result starts from the default starting node, and the string supplies only its
            // elements.
            var result = new UABrowsePath();
            var formatError = result.TryCombine(value, defaultNamespaceUriString);
            CheckFormatError(formatError, value);
            return result;
        }

        /// <summary>
        /// Adds parsed relative browse path to passed <paramref name="basePath"/>. The result is a new instance.
        /// </summary>
        /// <exception cref="UABrowsePathFormatException">
        /// <paramref name="value"/> is not a valid OPC-UA browse path string.</exception>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public static UABrowsePath Parse(
            [NotNull] UABrowsePath basePath, [NotNull] string value, [NotNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(basePath, "basePath");
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(defaultNamespaceUriString, "defaultNamespaceUriString");
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();

            // This overload always parses with ExtendedSyntax.
            return Parse(UABrowsePathParsingFlags.ExtendedSyntax, basePath, value, defaultNamespaceUriString);
        }

        /// <summary>
        /// Adds parsed relative browse path to passed <paramref name="basePath"/> according to a set of parsing flags.
        /// The result is a new instance.
        /// </summary>
        /// <exception cref="UABrowsePathFormatException">
        /// <paramref name="value"/> is not a valid OPC-UA browse path string.</exception>
        [NotNull]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public static UABrowsePath Parse(UABrowsePathParsingFlags parsingFlags,
            [NotNull] UABrowsePath basePath, [NotNull] string value, [NotNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(basePath, "basePath");
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(defaultNamespaceUriString, "defaultNamespaceUriString");
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();

            // basePath is cloned first, so a failed parse leaves it unchanged, and the exception
            // carries only value, not the base path.
            var result = basePath.Clone();
            CheckFormatError(result.TryCombine(parsingFlags, value, defaultNamespaceUriString), value);
            return result;
        }

        /// <returns>
        /// Format error or None.
        /// </returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static UABrowsePathFormatError TryParseRelative(UABrowsePathParsingFlags parsingFlags,
            [NotNull] string value, [CanBeNull] string defaultNamespaceUriString,
            [NotNull] List<UABrowsePathElement> browsePathElementList)
        {
            ContractUtils.RequiresNotNull(value, "value");
            ContractUtils.RequiresNotNull(browsePathElementList, "browsePathElementList");

            // An empty string adds no elements and is reported as success, so Parse("") yields a
            // path with only the default starting node.
            if (value.Length == 0)
            {
                // An empty relative browse path is valid.
                return UABrowsePathFormatError.None;
            }
            // A non-empty relative path must open with '/'; every element is read starting just
            // after a slash, so valueIndex begins at 1.
            if (value[0] != '/')
            {
                // An initial '/' is required.
                return UABrowsePathFormatError.InvalidSlash;
            }
            int valueIndex = 1;

            // Each pass reads one element and leaves valueIndex just past that element's trailing
            // '/' or at the end of the string; a trailing '/' never starts a new element, and the
            // final check after the loop reports it.
            while (valueIndex < value.Length)
            {

                // Remember where we are
                int baseValueIndex = valueIndex;

                // Set-up an empty element
                var browsePathElement = new UABrowsePathElement();

                // The TypeId=/Target= prefix is recognised only under ExtendedSyntax; without that
                // flag such text is read as an ordinary reference or browse name.
                if ((parsingFlags & UABrowsePathParsingFlags.ExtendedSyntax) != 0)
                {

                    // check for type definition or target specification
                    string keyword = value.Length - valueIndex >= 7 ? value.Substring(valueIndex, 7) : string.Empty;
                    // Both keywords are exactly 7 characters, which is why the keyword is cut as 7
                    // characters and the node ID text starts at valueIndex + 7.
                    if (keyword == "TypeId=" || keyword == "Target=")
                    {

                        // eat till '|'
                        int vertbarIndex = value.IndexOf('|', valueIndex);

                        // The node ID after the keyword must be closed by '|'; without it nothing
                        // marks where the node ID ends.
                        if (vertbarIndex == -1)
                        {
                            return UABrowsePathFormatError.UnexpectedEndOfString;
                        }

                        // For "/TypeId=X|[]Name" with valueIndex 1, the '|' sits at 9, so the node
                        // ID text is value.Substring(8, 1), which is "X".
                        string substring = value.Substring(valueIndex + 7, vertbarIndex - (valueIndex + 7)); // skip the keyword
                        UANodeId nodeId;
                        if (keyword == "TypeId=")
                        {
                            if (!UANodeId.TryParse(substring, defaultNamespaceUriString, out nodeId))
                            {
                                return UABrowsePathFormatError.InvalidArgument;
                            }
                        }
                        else
                        {
                            // Text after Target= is parsed against the namespace URI of the
                            // References reference type rather than the caller's default
                            // namespace.
                            if (!UANodeId.TryParse(substring, UAReferenceTypeIds.References.Uri.ToString(), out nodeId))
                            {
                                return UABrowsePathFormatError.InvalidArgument;
                            }
                        }

                        browsePathElement.TypeDefinitionCondition = nodeId;
                        valueIndex = vertbarIndex + 1;

                        // check begin character of the argument sequence
                        char argumentsBeginChar = valueIndex < value.Length ? value[valueIndex] : '\0';

                        // After '|' an argument list opening with '[' is mandatory; a missing '['
                        // is reported as an unexpected end of string.
                        if (argumentsBeginChar != ArgumentBeginCharacter)
                        {
                            return UABrowsePathFormatError.UnexpectedEndOfString;
                        }
                        valueIndex += 1;

                        // check for class instance specification
                        string instanceKeyword = value.Length - valueIndex >= 8 ? value.Substring(valueIndex, 8) : string.Empty;
                        // "={NodeId" is 8 characters and is matched literally, with no spaces
                        // allowed; the node ID runs from there up to the next '}'.
                        if (instanceKeyword == "={NodeId")
                        {

                            // move over "={NodeId"
                            valueIndex += 8;

                            // eat till '}'
                            int curlyBraceIndex = value.IndexOf('}', valueIndex);
                            if (curlyBraceIndex == -1)
                            {
                                return UABrowsePathFormatError.UnexpectedEndOfString;
                            }

                            substring = value.Substring(valueIndex, curlyBraceIndex - valueIndex);
                            if (!UANodeId.TryParse(substring, defaultNamespaceUriString, out nodeId))
                            {
                                return UABrowsePathFormatError.InvalidArgument;
                            }

                            browsePathElement.RelativeClassInstanceCondition =
                                new UABrowsePathElementRelativeClassInstanceCondition(nodeId);

                            valueIndex = curlyBraceIndex + 1;

                        }
                        else
                        {

                            // Without an instance specification the element carries no class
                            // instance condition.
                            browsePathElement.RelativeClassInstanceCondition = null;

                        }

                        // check end character of the argument sequence
                        char argumentsEndChar = valueIndex < value.Length ? value[valueIndex] : '\0';
                        // The argument list must close with ']' right where the instance
                        // specification ended, or right after '[' when there was none.
                        if (argumentsEndChar != ArgumentEndCharacter)
                        {
                            return UABrowsePathFormatError.UnexpectedEndOfString;
                        }

                        // move over the end character of the argument sequence; the element text
                        // that follows is read from that position.
                        valueIndex += 1;
                    }
                }

                // Running out of text at this point means the element has no browse name, for
                // example "/TypeId=X|[]" with nothing after it.
                if (valueIndex >= value.Length)
                {
                    return UABrowsePathFormatError.NoBrowseName;
                }

                {
                    // Namespace or reference type prefix?
                    int elementEndIndex = value.IndexOf('/', valueIndex);
                    int exclamationSignIndex = value.IndexOf('!', valueIndex);
                    // A '!' beyond the next '/' belongs to a later element and is ignored here. In
                    // "/a/b!c" the first '/' after index 1 is at 2 and the '!' is at 4, so element
                    // "a" has no reference part.
                    if (elementEndIndex != -1 && exclamationSignIndex > elementEndIndex)
                        exclamationSignIndex = -1;
                    if (exclamationSignIndex != -1)
                    {
                        int colonIndex = value.IndexOf(':', valueIndex);

                        // Only a ':' before the '!' counts as a namespace index of the reference.
                        // "/3:Ref!Name" gives ReferenceExpandedName, while in "/Ref!2:Name" the
                        // ':' lies after the '!' and the kind is Reference.
                        browsePathElement.ReferenceSelectionKind =
                            colonIndex == -1 || colonIndex >= exclamationSignIndex
                                ? UABrowsePathElementReferenceSelectionKind.Reference
                                : UABrowsePathElementReferenceSelectionKind.ReferenceExpandedName;

                        // In "/3:Ref!Name" the colon is at 2 and the '!' at 6, so the reference
                        // name starts at 3, the namespace text is "3" and the reference name is
                        // "Ref".
                        int referenceNameIndex = colonIndex == -1 || colonIndex >= exclamationSignIndex ? valueIndex : colonIndex + 1;
                        // With no namespace prefix the reference name uses namespace index 0.
                        ushort namespaceIndex = 0;
                        // The prefix must fit an unsigned 16-bit value, 0 to 65535; a sign, spaces
                        // or a larger number give InvalidNamespaceIndex.
                        if (referenceNameIndex != valueIndex &&
                            !ushort.TryParse(value.Substring(valueIndex, colonIndex - valueIndex), out namespaceIndex))
                        {
                            return UABrowsePathFormatError.InvalidNamespaceIndex;
                        }

                        browsePathElement.ReferenceSelectionCondition = new UAQualifiedName(namespaceIndex,
                            value.Substring(referenceNameIndex, exclamationSignIndex - referenceNameIndex));
                        
                        // A '!' as the last character leaves no browse name, which is reported as
                        // NoReferenceName.
                        valueIndex = exclamationSignIndex + 1;
                        if (valueIndex >= value.Length)
                        {
                            return UABrowsePathFormatError.NoReferenceName;
                        }
                    }
                    else
                    {
                        // Without '!' the element accepts any reference.
                        browsePathElement.ReferenceSelectionKind = UABrowsePathElementReferenceSelectionKind.Any;
                    }
                }

                // Add '&' or '*' ?
                if (value[valueIndex] == '&')
                {
                    // A leading '&' selects non-inverse references and '*' selects inverse ones;
                    // either marker must be followed by more text.
                    browsePathElement.InverseCondition = UABrowsePathElementInverseConditionKind.NonInverse;
                    valueIndex += 1;
                    if (valueIndex >= value.Length)
                    {
                        return UABrowsePathFormatError.NoReferenceName;
                    }
                }
                else if (value[valueIndex] == '*')
                {
                    browsePathElement.InverseCondition = UABrowsePathElementInverseConditionKind.Inverse;
                    valueIndex += 1;
                    if (valueIndex >= value.Length)
                    {
                        return UABrowsePathFormatError.NoReferenceName;
                    }
                }
                else
                {
                    // Without a marker either direction of the reference matches.
                    browsePathElement.InverseCondition = UABrowsePathElementInverseConditionKind.Any;
                }

                {
                    // Namespace or name?
                    int colonIndex = value.IndexOf(':', valueIndex);
                    int nextSlashIndex = value.IndexOf('/', valueIndex);
                    // A ':' beyond the next '/' belongs to a later element and does not mark a
                    // namespace here.
                    if (nextSlashIndex != -1 && colonIndex > nextSlashIndex)
                        colonIndex = -1;
                    UANamespace namespaceItem;
                    if (colonIndex != -1)
                    {
                        // The text before ':' is kept as the name of a qualified name with index
                        // 0, not parsed as a number, so "/2:Objects" stores "2" there and reads
                        // "Objects" as the browse name.
                        namespaceItem = new UAQualifiedName(0, value.Substring(valueIndex, colonIndex - valueIndex));
                        valueIndex = colonIndex + 1;
                        if (valueIndex >= value.Length)
                        {
                            return UABrowsePathFormatError.NoBrowseName;
                        }
                    }
                    else
                    {
                        // Without a prefix the caller's default namespace URI is used, and this
                        // may be null when called through TryCombine.
                        namespaceItem = new UANamespaceUri(defaultNamespaceUriString);
                    }

                    // browse name
                    int slashIndex = value.IndexOf('/', valueIndex);
                    if (slashIndex != -1)
                    {
                        // read browse name up to the slash
                        browsePathElement.BrowseNameCondition = Escaping.Unescape(
                            value.Substring(valueIndex, slashIndex - valueIndex), 0, -1, namespaceItem);
                        valueIndex = slashIndex + 1;
                        // A slash as the last character, as in "/a/", promises an element that
                        // never comes and is rejected.
                        if (valueIndex >= value.Length)
                        {
                            {
                                return UABrowsePathFormatError.UnexpectedEndOfString;
                            }
                        }
                    }
                    else
                    {
                        // read browse name until the end of string
                        browsePathElement.BrowseNameCondition = Escaping.Unescape(
                            value.Substring(valueIndex), 0, -1, namespaceItem);
                        // The browse name runs to the end of the string, so this is the last
                        // element.
                        valueIndex = value.Length;
                    }
                }

                // Remember matching string
                browsePathElement.MatchingString = value.Substring(baseValueIndex, valueIndex - baseValueIndex);

                // Add it
                browsePathElementList.Add(browsePathElement);

            }

            // Check final '/'
            return value[value.Length - 1] == '/' ? UABrowsePathFormatError.UnexpectedEndOfString : UABrowsePathFormatError.None;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// A sequence of browse path path element that form the browse path, beginning from the starting node.
        /// May be an empty sequence.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("A sequence of browse path path element that form the browse path, beginning from the starting node. May be an empty sequence.")]
        [NotNull]
        [Category("General")]
        public Collection<UABrowsePathElement> BrowsePathElements { get; private set; }

        /// <summary>
        /// <see cref="UANodeId">UANodeId</see> of the starting node for browsing.
        /// </summary>
        [NotNull]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The starting node Id of the browse path.")]
        [Category("General")]
        public UANodeId StartingNodeId { get; set; }

        /// <summary>
        /// Determines whether the current browse path represents is empty, i.e. contains no elements.
        /// </summary>
        [Category("Classification")]
        [DefaultValue(true)]
        [Description("Determines whether the current browse path represents is empty, i.e. contains no elements.")]
        public bool IsEmpty
        {
            // Only the element count matters; a path with elements but a null starting node is not
            // empty.
            get { return Length == 0; }
        }

        /// <summary>
        /// Determines whether the current browse path is null (has a null starting node Id).
        /// </summary>
        [Category("Classification")]
        [DefaultValue(true)]
        [Description(@"Determines whether the current browse path is null (has a null starting node Id).")]
        public bool IsNull
        {
            // IsNull looks only at the starting node, so a path can be null and still have
            // elements.
            get { return StartingNodeId.IsNull; }
        }

        #endregion

        #region Public instance methods

        /// <summary>
        /// Appends a browse path element to the end of the current browse path.
        /// </summary>
        public void AppendBrowsePathElement([NotNull] UABrowsePathElement browsePathElement)
        {
            ContractUtils.RequiresNotNull(browsePathElement, "browsePathElement");
            BrowsePathElements.Add(browsePathElement);
        }

        /// <summary>
        /// Returns a clone of this instance.
        /// </summary>
        /// <returns>A new object that is a clone of this instance.</returns>
        [NotNull]
        public UABrowsePath Clone()
        {
            ContractUtils.EnsuresNotNullResult<UABrowsePath>();
            // The copy constructor copies only the starting node, and each element is then cloned
            // so that the two paths share no elements.
            var result = new UABrowsePath(this);
            foreach (var element in BrowsePathElements)
                result.AppendBrowsePathElement(element.Clone());
            return result;
        }

        /// <summary>
        /// Appends relative browse path expressed in a standard string to this instance.
        /// </summary>
        /// <param name="defaultNamespaceUriString">
        /// A namespace URI to be used if the expression does not specify namespace.
        /// Can be null.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public void Combine([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(more, "more");
            // Throws UABrowsePathFormatException on bad input; TryCombine adds nothing in that
            // case, so this instance stays unchanged.
            CheckFormatError(TryCombine(more, defaultNamespaceUriString), more);
        }

        /// <summary>
        /// Returns common browse path element sequence prefix with <paramref name="path2"/>.
        /// </summary>
        [NotNull]
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public IEnumerable<UABrowsePathElement> CommonPrefix([NotNull] UABrowsePath path2)
        {
            ContractUtils.RequiresNotNull(path2, "path2");
            ContractUtils.EnsuresNotNullResult<IEnumerable<UABrowsePathElement>>();

            // The starting nodes are not compared here, unlike CommonPrefixLength. The sequence is
            // lazy and runs while this path and path2 are being enumerated, so changes to either
            // collection made before then are seen.
            using (IEnumerator<UABrowsePathElement> enumerator1 = BrowsePathElements.GetEnumerator())
            using (IEnumerator<UABrowsePathElement> enumerator2 = path2.BrowsePathElements.GetEnumerator())
            {
                // The loop stops at the shorter path's end or at the first pair of elements that
                // compare unequal with ==.
                while (enumerator1.MoveNext() && enumerator2.MoveNext() && enumerator1.Current == enumerator2.Current)
                    yield return enumerator1.Current;
            }
        }

        /// <summary>
        /// Returns length of common prefix with <paramref name="path2"/>.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public int CommonPrefixLength([NotNull] UABrowsePath path2)
        {
            ContractUtils.RequiresNotNull(path2, "path2");

            // check starting node Id first
            if (StartingNodeId != path2.StartingNodeId)
            {
                return 0;
            }

            // check browse path elements
            using (IEnumerator<UABrowsePathElement> gathering = BrowsePathElements.GetEnumerator())
            using (IEnumerator<UABrowsePathElement> enumerator2 = path2.BrowsePathElements.GetEnumerator())
            {
                int i;
                // i counts matching pairs. For elements [a,b,c] and [a,b,d] the loop stops at the
                // third pair and returns 2.
                for (i = 0; gathering.MoveNext() && enumerator2.MoveNext(); i++)
                {
                    if (gathering.Current != enumerator2.Current)
                        break;
                }
                return i;
            }
        }

        /// <summary>
        /// Determines whether two instances are equal.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public override bool Equals([CanBeNull] object obj)
        {
            // Checks run cheapest first; the exact type test below keeps subclasses from ever
            // equalling a UABrowsePath.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Comparing exact types keeps Equals symmetric when one side is a subclass.
            if (obj.GetType() != typeof (UABrowsePath)) return false;
            return Equals((UABrowsePath) obj);
        }

        /// <summary>
        /// Returns the last element of this browse path.
        /// Corresponds to ElementAt(Length - 1).
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public UABrowsePathElement GetLastBrowsePathElement()
        {
            Contract.Requires<InvalidOperationException>(!IsEmpty, "The OPC-UA browse path must not be empty.");
            Contract.Requires<InvalidOperationException>(BrowsePathElements.Count() > 0);
            ContractUtils.EnsuresNotNullResult<UABrowsePathElement>();

            // Create new null element if this happens
            var result = BrowsePathElements.LastOrDefault();
            // The preconditions exclude an empty path, and a null element in the collection yields
            // a new default element instead of null.
            return result ?? new UABrowsePathElement();
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        public override int GetHashCode()
        {
            // List the tuple elements one by one here
            int hashCode =
                StartingNodeId.GetHashCode() ^
                BrowsePathElements.HashCodeOfElements();
            // XOR of the node ID hash and the element hash; both parts take part in equality as
            // well.
            return hashCode;
        }

        /// <summary>
        /// Returns a value indicating if given <paramref name="prefix"/> is a prefix of this browse path.
        /// </summary>
        [JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool IsPrefix([NotNull] UABrowsePath prefix)
        {
            ContractUtils.RequiresNotNull(prefix, "prefix");
            // An empty prefix with the same starting node always counts as a prefix, because 0
            // equals its length; with a different starting node the result is 0 as well, so an
            // empty prefix is reported as a prefix whatever its starting node.
            return CommonPrefixLength(prefix) == prefix.Length;
        }

        /// <summary>
        /// Adds parsed relative browse path expressed in a standard string to this instance
        /// The string must represent a relative OPC-UA browse path.
        /// </summary>
        /// <param name="more">A string representing a relative browse path.</param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace URI to be used if the expression does not specify namespace.
        /// </param>
        /// <returns>Format error or None.</returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UABrowsePathFormatError TryAppendRelative(
            [NotNull] string more, [NotNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(more, "more");
            ContractUtils.RequiresNotNull(defaultNamespaceUriString, "defaultNamespaceUriString");
            return TryAppendRelative(DefaultParsingFlags, more, defaultNamespaceUriString);
        }

        /// <summary>
        /// Adds parsed relative browse path expressed in a standard string to this instance using specified
        /// parsing flags.
        /// The string must represent a relative OPC-UA browse path.
        /// </summary>
        /// <param name="parsingFlags">The flags.</param>
        /// <param name="more">A string representing a relative browse path.</param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace URI to be used if the expression does not specify namespace.
        /// </param>
        /// <returns>Format error or None.</returns>
        // ReSharper disable once UnusedMethodReturnValue.Global
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UABrowsePathFormatError TryAppendRelative(UABrowsePathParsingFlags parsingFlags,
            [NotNull] string more, [NotNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(more, "more");
            ContractUtils.RequiresNotNull(defaultNamespaceUriString, "defaultNamespaceUriString");

            // Parsing into a separate path first means that on error nothing is appended to this
            // instance.
            var parsedSegment = new UABrowsePath();
            var formatError = parsedSegment.TryCombine(parsingFlags, more, defaultNamespaceUriString);
            if (formatError != UABrowsePathFormatError.None)
                return formatError;

            foreach (var element in parsedSegment.BrowsePathElements)
                AppendBrowsePathElement(element);

            return UABrowsePathFormatError.None;
        }

        /// <summary>
        /// Adds parsed relative browse path expressed in a standard string to this instance
        /// The string must represent a relative OPC-UA browse path.
        /// </summary>
        /// <param name="more">A string representing a relative browse path.</param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace URI to be used if the expression does not specify namespace.
        /// Can be null.
        /// </param>
        /// <returns>Format error or None.</returns>
        // ReSharper disable once UnusedMember.Global
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UABrowsePathFormatError TryCombine(
            [NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(more, "more");
            return TryCombine(DefaultParsingFlags, more, defaultNamespaceUriString);
        }

        /// <summary>
        /// Adds and parses relative browse path expressed in a standard string to this instance
        /// using specified parsing flags.
        /// The string must represent a relative OPC-UA browse path.
        /// </summary>
        /// <param name="parsingFlags">The parsing flags.</param>
        /// <param name="more">A string representing a relative browse path.</param>
        /// <param name="defaultNamespaceUriString">
        /// A namespace URI to be used if the expression does not specify namespace.
        /// Can be null.
        /// </param>
        /// <returns>Format error or None.</returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        public UABrowsePathFormatError TryCombine(UABrowsePathParsingFlags parsingFlags,
            [NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(more, "more");

            // Set-up browse path elements
            var browsePathElementList = new List<UABrowsePathElement>();

            // Parse the relative browse path
            var formatError = TryParseRelative(parsingFlags, more, defaultNamespaceUriString, browsePathElementList);
            if (formatError != UABrowsePathFormatError.None)
                return formatError;

            // Append new elements
            browsePathElementList.ForEach(el => AppendBrowsePathElement(el));

            return UABrowsePathFormatError.None;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Resets <see cref="BrowsePathElements"/> to default value.
        /// </summary>
        protected void ResetBrowsePathElements()
        {
            // Assigns a new empty collection, so any reference held to the old collection no
            // longer follows this path.
            BrowsePathElements = new Collection<UABrowsePathElement>();
        }

        /// <summary>
        /// Resets <see cref="StartingNodeId"/> to default value.
        /// </summary>
        protected void ResetStartingNodeId()
        {
            StartingNodeId = DefaultStartingNodeId;
        }

        /// <summary>
        /// Determines whether <see cref="BrowsePathElements"/> property value should be serialized.
        /// </summary>
        protected bool ShouldSerializeBrowsePathElements()
        {
            // An empty element collection is the default state and is left out of serialization.
            return !(BrowsePathElements.Count == 0);
        }

        /// <summary>
        /// Determines whether <see cref="StartingNodeId"/> property value should be serialized.
        /// </summary>
        protected bool ShouldSerializeStartingNodeId()
        {
            // Compared with a freshly built default node ID, so the result depends on the node
            // ID's value equality.
            return StartingNodeId != DefaultStartingNodeId;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Private implementation of the <see cref="ToString()">ToString()</see> function.
        /// </summary>
        [NotNull]
        private string InternalToString()
        {
            ContractUtils.EnsuresNotNullResult<string>();
            return AsString;
        }

        #endregion
    }
}
