namespace BriviNex.EasyOpc.UA.Parsing
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Extensions;
    using BriviNex.BaseLib.Text;
    using BriviNex.EasyOpc.UA.AddressSpace;
    using BriviNex.EasyOpc.UA.Extensions;

    /// <summary>
    /// Parses relative browse paths according to extended UA syntax.
    /// </summary>
    [Serializable]
    internal class ExtendedUARelativeBrowsePathParser : IUARelativeBrowsePathParser
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUARelativeBrowsePathParser"/> class.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public ExtendedUARelativeBrowsePathParser()
            : this(UAQualifiedNameParser.Standard, UANodeIdParser.Standard)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUARelativeBrowsePathParser"/> class.
        /// </summary>
        /// <param name="qualifiedNameParser">
        /// The parser used to parse qualified names.
        /// </param>
        /// <param name="nodeIdParser">
        /// The parser used to parse node ID's.
        /// </param>
        public ExtendedUARelativeBrowsePathParser([NotNull] IUAQualifiedNameParser qualifiedNameParser,
            [NotNull] UANodeIdParser nodeIdParser)
        {
            // Only stores the parsers; the nulls excluded by the annotations are not checked here,
            // so a null shows up later when the first bracketed element is parsed.
            this.NodeIdParser = nodeIdParser;
            this.QualifiedNameParser = qualifiedNameParser;
        }

        #endregion

        /// <summary>
        /// Gets the standard instance of the <see cref="ExtendedUARelativeBrowsePathParser"/> class.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        [NotNull]
        public static ExtendedUARelativeBrowsePathParser Standard
        {
            // Each read builds a new instance, so callers never share one parser object.
            get { return new ExtendedUARelativeBrowsePathParser(); }
        }

        private static bool IsNameChar(char ch)
        {
            // Because IsValidStringCharacter always returns true, every character except the
            // reserved ones can appear unescaped in a name.
            return (IsValidStringCharacter(ch) && !IsReservedChar(ch));
        }

        private static bool IsReservedChar(char ch)
        {
            // These characters start elements, modifiers, namespace prefixes or escapes, so a name
            // stops at any of them unless it is preceded by an ampersand.
            return ("/.<>:#!&".IndexOf(ch) >= 0);
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ch")]
        private static bool IsValidStringCharacter(char ch)
        {
            return true;
        }

        /// <summary>
        /// Reads an optional "digits:" namespace prefix and then a name in which '&amp;' escapes
        /// the next character. On success remainder begins at the first character that is not part
        /// of the name, for example "2:Objects/Server" gives 2, "Objects" and "/Server". Without a
        /// prefix the namespace index stays 0.
        /// </summary>
        [CanBeNull]
        private static IStringParsingError TryConsumeBrowseName([NotNull] string value, out int namespaceIndex,
            [CanBeNull] out string name, [CanBeNull] out string remainder)
        {
            // Initialize out parameters
            namespaceIndex = 0;
            name = null;
            remainder = value;

            // Was there something?
            if (remainder.IsEmpty())
            {
                return UABrowsePathParserUtilities.CreateError(
                    UABrowsePathFormatErrorCode.BrowseNameExpected);
            }

            // Is it namespace-qualified
            if (char.IsDigit(remainder[0]))
            {
                // Find the end of the string of digits
                int i = 0;
                // The first character is already known to be a digit, so a do-while is enough to
                // count at least one digit.
                do
                {
                    i++;
                } while ((i < remainder.Length) && char.IsDigit(remainder[i]));

                // Take the piece and convert it to integer
                if (!int.TryParse(remainder.Left(i), out namespaceIndex))
                {
                    // A run of digits can still fail here when its value exceeds int.MaxValue.
                    return UABrowsePathParserUtilities.CreateError(
                        UABrowsePathFormatErrorCode.InvalidNamespaceIndex);
                }

                // Do the "eat"
                remainder = remainder.Substring(i);

                // Is there a namespace delimiter?
                if (remainder.IsEmpty() || (remainder[0] != ':'))
                {
                    // A namespace index with no ':' after it is rejected and not read as part of
                    // the name, so "12Abc" is an error.
                    return UABrowsePathParserUtilities.CreateError(
                        UABrowsePathFormatErrorCode.NamespaceDelimiterExpected);
                }

                // Do the "eat"
                remainder = remainder.Substring(1);
            }

            var sb = new StringBuilder();
            int ip = 0;
            while (ip < remainder.Length)
            {
                char ch = remainder[ip];

                // Is it an ampersand character escape?
                if (ch == '&')
                {
                    // The character after '&' is added to the name as is, even a reserved
                    // character or another '&'; for example "a&/b" yields "a/b".
                    ip++;
                    // There must be at least one more character
                    if (ip >= remainder.Length)
                    {
                        // A trailing '&' with nothing after it consumes all the input before the
                        // error is returned.
                        remainder = "";
                        return UABrowsePathParserUtilities.CreateError(
                            UABrowsePathFormatErrorCode.IncompleteCharacterEscape);
                    }
                    ch = remainder[ip];
                    sb.Append(ch);
                    ip++;
                    continue;
                }

                // Is it not a valid character to begin name with?
                if (!IsNameChar(ch))
                    break;

                // OK - include it in the string
                sb.Append(ch);
                ip++;
            } // while

            // Initialize the name parameter
            name = sb.ToString();

            // Do the "eat"
            remainder = remainder.Substring(ip);

            // Must be a name
            if (name.IsEmpty())
            {
                // A prefix followed directly by a delimiter, as in "1:/", or an empty name at the
                // start is rejected.
                return UABrowsePathParserUtilities.CreateError(
                    UABrowsePathFormatErrorCode.NameExpected);
            }

            return null;
        }

        /// <summary>
        /// Gets the parser used to parse node id.
        /// </summary>
        [NotNull]
        public UANodeIdParser NodeIdParser { get; private set; }

        /// <summary>
        /// Gets the parser used to parse qualified names.
        /// </summary>
        [NotNull]
        public IUAQualifiedNameParser QualifiedNameParser { get; private set; }

        #region IUARelativeBrowsePathParser Members

        /// <summary>
        /// Parses a string representation of the browse path.
        /// </summary>
        /// <param name="value">
        /// The string to be parsed.
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// Value of namespace URI string to associate with parsed path element target browse names if
        /// a browse name does not have a namespace qualifier in the string.
        /// </param>
        /// <param name="browsePathElementCollection">
        /// The collection of browse path elements to receive the element(s) of the path, when successfully parsed.
        /// </param>
        /// <returns>
        /// <b>Null</b> if the parsing was successful; otherwise a non-null object describing the error.
        /// </returns>
        public IStringParsingError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] UABrowsePathElementCollection browsePathElementCollection)
        {
            // Set the local variable to be the value parameter
            string s = value;
            // Did we get an empty string?
            if (s.IsEmpty())
            {
                // An empty path is an error, not an empty collection. This error is created
                // directly and not through CreateError.
                return new StringParsingError();
            }

            // Loop, parsing individual path elements
            do
            {
                UABrowsePathElementType elementType;

                // When the element is '/' or '.' or has no '#' modifier, subtypes of the reference
                // type are included.
                bool includeSubtypes = true;

                UANodeId referenceTypeId = null;
                string remainder;

                // Differentiate according to the current character
                switch (s[0])
                {
                    case '/':
                        // '/' and '.' carry no reference type; the element type alone tells which
                        // references to follow.
                        elementType = UABrowsePathElementType.AnyHierarchical;
                        s = s.Substring(1); // Do the "eat"
                        break;
                    case '.':
                        elementType = UABrowsePathElementType.AnyComponent;
                        s = s.Substring(1); // Do the "eat"
                        break;
                    case '<':
                        // A particular reference type
                        s = s.Substring(1); // Do the "eat"
                        // Parses an optional '#' (no subtypes), an optional '!' (inverse) and then
                        // either a reference browse name or a node ID in brackets, for example
                        // "<#!2:HasChild>".
                        IStringParsingError error1 = TryConsumeReferenceType(s, defaultNamespaceUriString, out elementType, out referenceTypeId, out includeSubtypes,
                            out remainder);
                        if (error1 != null)
                            return error1;
                        s = remainder;
                        if (s.IsEmpty() || (s[0] != '>'))
                        {
                            // The '>' is required even after a bracketed node ID, as in
                            // "<[ns=0;i=33]>".
                            return UABrowsePathParserUtilities.CreateError(
                                UABrowsePathFormatErrorCode.ReferenceTypeEndCharacterExpected);
                        }
                        s = s.Substring(1); // Do the "eat"
                        break;
                    default:
                        // Each element has to start with '/', '.' or '<'. That includes the first
                        // element, so "Objects" on its own is rejected.
                        return UABrowsePathParserUtilities.CreateError(
                            UABrowsePathFormatErrorCode.InvalidReferenceTypeCharacter);
                }

                UAQualifiedName targetName;
                // Parse a browse name of the target
                IStringParsingError error = TryConsumeTarget(s, defaultNamespaceUriString, out targetName, out remainder);
                if (error != null)
                    return error;
                s = remainder;

                // Reference type and subtypes flag are passed on only for element types that do
                // not imply their reference type.
                UABrowsePathElement browsePathElement = elementType.ReferenceTypeImplied() ?
                    new UABrowsePathElement(elementType, targetName) :
                    new UABrowsePathElement(elementType, targetName, referenceTypeId, includeSubtypes);

                // Add element to the list
                browsePathElementCollection.Add(browsePathElement);

                // Loop while not end
            } while (!s.IsEmpty());

            // Return success
            return null;
        }

        #endregion

        [CanBeNull]
        private IStringParsingError TryConsumeExtendedReference([NotNull] string value, [CanBeNull] out UANodeId referenceTypeId,
            [CanBeNull] out string remainder)
        {
            // Initialize out parameters
            remainder = value;

            // Get the rest after an extended ending marker, and the extended reference text up to the ending marker while unescaping it
            string escapedExtendedReference = remainder;
            string extendedReference;
            // Text up to the first unescaped ']' is unescaped and handed to the node ID parser.
            // The ']' stays in remainder so that the caller can check for it.
            BriviNex.BaseLib.AmpersandEscaped.ParseAndUnescapeUntil(escapedExtendedReference, (s) => s[0] == ']', out extendedReference, out remainder);

            // Try parsing the extended reference itself
            IStringParsingError referenceTypeIdTryParse = NodeIdParser.TryParse(extendedReference, out referenceTypeId);
            if (referenceTypeIdTryParse != null)
                return referenceTypeIdTryParse;

            // Returns null for success, so a non-null result from the node ID parser is the only
            // failure.
            return null;
        }

        [CanBeNull]
        private IStringParsingError TryConsumeReference([NotNull] string value,
            [CanBeNull] string defaultNamespaceUriString,
            [CanBeNull] out UANodeId referenceTypeId, [CanBeNull] out string remainder)
        {
            // Initialize out parameters
            referenceTypeId = null;
            remainder = value;

            // Was there something?
            if (remainder.IsEmpty())
            {
                return UABrowsePathParserUtilities.CreateError(
                    UABrowsePathFormatErrorCode.StandardOrExtendedReferenceExpected);
            }

            // A '[' switches to a node ID in brackets; any other start is read as a possibly
            // namespace-qualified browse name.
            if (remainder[0] == '[')
            {
                // After a begin character - extended syntax
                remainder = remainder.Substring(1); // Do the "eat"

                // Try to parse the part of the string that gets in-between the bracket characters
                IStringParsingError anpTryParse = TryConsumeExtendedReference(remainder, out referenceTypeId, out remainder);
                if (anpTryParse != null)
                    return anpTryParse;

                // We must have an ending character after an extended element to have the rest of the path parseable
                if (remainder.IsEmpty() || (remainder[0] != ']'))
                {
                    // Input that ends before the closing ']' is reported here, and not inside the
                    // extended parse.
                    return UABrowsePathParserUtilities.CreateError(
                        UABrowsePathFormatErrorCode.ArgumentEndCharacterExpected);
                }

                remainder = remainder.Substring(1); // Do the "eat"

                return null;
            }

            // Must be a standard element
            return TryConsumeStandardReference(remainder, defaultNamespaceUriString, out referenceTypeId, out remainder);
        }

        [CanBeNull]
        private IStringParsingError TryConsumeReferenceType([NotNull] string value,
            [CanBeNull] string defaultNamespaceUriString,
            out UABrowsePathElementType elementType, [CanBeNull] out UANodeId referenceTypeId,
            out bool includeSubtypes, [CanBeNull] out string remainder)
        {
            // Initialize out parameters
            elementType = UABrowsePathElementType.ForwardReference;
            // Defaults are a forward reference that includes subtypes, and they stay unless '#' or
            // '!' is present.
            referenceTypeId = null;
            includeSubtypes = true;
            remainder = value;

            // Was there something?
            if (remainder.IsEmpty())
            {
                return UABrowsePathParserUtilities.CreateError(
                    UABrowsePathFormatErrorCode.ReferenceOrModifierExpected);
            }

            // Is there a disable sub-types character
            if (remainder[0] == '#')
            {
                // '#' has to come before '!'. With "!#" the '#' is read as the start of the
                // reference name and fails.
                includeSubtypes = false;
                remainder = remainder.Substring(1); // Do the "eat"
            }

            // Is there at least one more characters
            if (remainder.IsEmpty())
            {
                // Checked again because a '#' alone after '<' leaves nothing to parse.
                return UABrowsePathParserUtilities.CreateError(
                    UABrowsePathFormatErrorCode.ReferenceOrModifierExpected);
            }

            // Is there a inverse character
            if (remainder[0] == '!')
            {
                elementType = UABrowsePathElementType.InverseReference;
                remainder = remainder.Substring(1); // Do the "eat"
            }

            return TryConsumeReference(remainder, defaultNamespaceUriString, out referenceTypeId,
                out remainder);
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private IStringParsingError TryConsumeStandardReference([NotNull] string value,
            [CanBeNull] string defaultNamespaceUriString,
            [CanBeNull] out UANodeId referenceTypeId, [CanBeNull] out string remainder)
        {
            referenceTypeId = null;

            // Parse a browse name representing the reference type
            int namespaceIndex;
            string name;
            IStringParsingError error = TryConsumeBrowseName(value, out namespaceIndex, out name, out remainder);
            if (error != null)
                return error;

            // If parsed successfully convert it to a reference type id
            return UABrowsePathParserUtilities.GetReferenceTypeId(namespaceIndex, name, defaultNamespaceUriString,
                out referenceTypeId);
        }

        [CanBeNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private IStringParsingError TryConsumeStandardTarget([NotNull] string value,
            [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UAQualifiedName targetName,
            [CanBeNull] out string remainder)
        {
            targetName = null;

            // Parse a browse name representing the target
            int namespaceIndex;
            string name;
            IStringParsingError error = TryConsumeBrowseName(value, out namespaceIndex, out name, out remainder);
            if (error != null)
                return error;

            // If parsed successfully convert it to a target name
            return UABrowsePathParserUtilities.GetTargetName(namespaceIndex, name, defaultNamespaceUriString, out targetName);
        }

        [CanBeNull]
        private IStringParsingError TryConsumeTarget([NotNull] string value, [CanBeNull] string defaultNamespaceUriString,
            [CanBeNull] out UAQualifiedName targetName, [CanBeNull] out string remainder)
        {
            // Initialize out parameters
            targetName = null;
            remainder = value;

            // Was there something?
            if (remainder.IsEmpty())
            {
                return UABrowsePathParserUtilities.CreateError(
                    UABrowsePathFormatErrorCode.StandardOrExtendedTargetExpected);
            }

            // Same bracket handling as for references, but the bracketed text is parsed as a
            // qualified name and not as a node ID.
            if (remainder[0] == '[')
            {
                // After a begin character - extended syntax
                remainder = remainder.Substring(1); // Do the "eat"

                // Try to parse the part of the string that gets in-between the bracket characters
                IStringParsingError anpTryParse = TryConsumeExtendedTarget(remainder, out targetName, out remainder);
                if (anpTryParse != null)
                    return anpTryParse;

                // We must have an ending character after an extended element to have the rest of the path parseable
                if (remainder.IsEmpty() || (remainder[0] != ']'))
                {
                    return UABrowsePathParserUtilities.CreateError(
                        UABrowsePathFormatErrorCode.ArgumentEndCharacterExpected);
                }

                remainder = remainder.Substring(1); // Do the "eat"

                return null;
            }

            // Must be a standard element
            return TryConsumeStandardTarget(remainder, defaultNamespaceUriString, out targetName, out remainder);
        }

        [CanBeNull]
        private IStringParsingError TryConsumeExtendedTarget([NotNull] string value,
            [CanBeNull] out UAQualifiedName targetName, [CanBeNull] out string remainder)
        {
            // Initialize out parameters
            remainder = value;

            // Get the rest after an extended ending marker, and the extended target text up to the ending marker while unescaping it
            string escapedExtendedTarget = remainder;
            string extendedTarget;
            // Stops at the first unescaped ']'; a ']' inside the name has to be written as "&]".
            BriviNex.BaseLib.AmpersandEscaped.ParseAndUnescapeUntil(escapedExtendedTarget, (s) => s[0] == ']', out extendedTarget, out remainder);

            // Try parsing the extended target itself
            IStringParsingError targetNameTryParse = QualifiedNameParser.TryParse(extendedTarget, out targetName);
            if (targetNameTryParse != null)
                return targetNameTryParse;

            return null;
        }
    }
}
