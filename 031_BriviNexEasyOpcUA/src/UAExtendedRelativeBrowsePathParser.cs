/*
 * Parses a relative browse path string into a list of browse path elements. It reads one reference
 * marker and then one target name, and repeats until the string is used up. TryParse drives the
 * loop, and each TryConsume helper hands back the unread remainder through an out parameter, so
 * every step starts where the previous one stopped. A marker is '/' for any hierarchical
 * reference, '.' for any component, or a '<...>' block with optional '#' and '!' modifiers and a
 * reference type. A target or reference type is either a bracketed form parsed whole, or a browse
 * name with an optional numeric namespace index and '&' escapes, resolved through
 * UABrowsePathParserUtilities.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using Opc.Ua;

using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Extensions;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.UA.Extensions;


using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{

///<summary>
/// Parser of Extended Relative Browse Paths.
///</summary>

internal class UAExtendedRelativeBrowsePathParser : IUARelativeBrowsePathParser
{
    #region Interface IUARelativeBrowsePathParser
    ///<summary>
    /// Attempts to parse a string value to an instance of a relative browse path.
    /// Note that parsing component names requires that the browse names are already resolved. Use overloads with more
    /// parameters if you need a component name to be resolved.
    ///</summary>
    /// <returns>Whether the operation succeeded.</returns>
    public UABrowsePathFormatError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] List<UABrowsePathElement> browsePathElementList)
    {
        // remainder is the unread tail of the input; each step replaces it with a shorter
        // substring, and the loop ends once it is empty.
        var remainder = value;

        // Check for empty value
        if (remainder.IsEmpty())
            return UABrowsePathFormatError.EmptyRelativePath; // Special error for empty value

        // Run through the string
        do
        {

            // Reference / Component character
            UABrowsePathElementType elementType;
            // These defaults serve '/' and '.', which carry no explicit reference type; only the
            // '<' branch overwrites them.
            bool includeSubtypes = true;
            UANodeId referenceTypeId = null;
            switch (remainder[0])
            {

            // For example, "/2:Objects" consumes '/' here and then reads the target "2:Objects"
            // below.
            case '/':
                // Hierarchical reference
                elementType = UABrowsePathElementType.AnyHierarchical;
                remainder = remainder.Substring(1);
                break;

            case '.':
                // Component reference
                elementType = UABrowsePathElementType.AnyComponent;
                remainder = remainder.Substring(1);
                break;

            // Example: for "<#!HasChild>Child", TryConsumeReferenceType clears includeSubtypes for
            // '#', switches to an inverse reference for '!' and resolves "HasChild", leaving
            // ">Child", whose '>' is consumed below.
            case '<':
                remainder = remainder.Substring(1);
                // Consume reference type
                {
                    var errorStatus = TryConsumeReferenceType(remainder, defaultNamespaceUriString, out elementType, out referenceTypeId, out includeSubtypes, out remainder);
                    if (errorStatus != UABrowsePathFormatError.None)
                        return errorStatus;
                }
                // The reference type must be closed by '>' before the target can start; a missing
                // '>', including at the end of input, fails here.
                if (remainder.IsEmpty() || remainder[0] != '>')
                    return UABrowsePathFormatError.ReferenceTypeEndCharacterExpected;
                remainder = remainder.Substring(1);
                break;

            // Every element must start with a marker, so a path that begins with a bare name fails
            // at once.
            default:
                return UABrowsePathFormatError.InvalidReferenceTypeCharacter;

            }


            UAQualifiedName targetName;
            {
                // Every marker must be followed by a target; the input "/" alone fails because
                // TryConsumeTarget receives an empty string.
                var errorStatus = TryConsumeTarget(remainder, defaultNamespaceUriString, out targetName, out remainder);
                if (errorStatus != UABrowsePathFormatError.None)
                    return errorStatus;
            }

            // Hierarchical and component elements imply their reference type, so for them the
            // referenceTypeId and includeSubtypes values are not passed on.
            UABrowsePathElement browsePathElement = (elementType.ReferenceTypeImplied()
                ? new UABrowsePathElement(elementType, targetName)
                : new UABrowsePathElement(elementType, targetName, referenceTypeId, includeSubtypes)
                );
            // Elements are appended as they are parsed, so after an error return the list still
            // holds the elements read before the error.
            browsePathElementList.Add(browsePathElement);

        } while (!remainder.IsEmpty());

        // Reached only after at least one element has been added, since an empty input returned
        // early.
        return UABrowsePathFormatError.None;
    }
    #endregion

    // Routines, special characters

    // excludes /.<>:#!&
    private static bool IsNameChar(char ch)
    {
        // IsValidStringCharacter returns true for every character, so a name character is any
        // character outside the reserved set.
        return IsValidStringCharacter(ch) && !IsReservedChar(ch);
    }

    // /.<>:#!&
    private static bool IsReservedChar(char ch)
    {
        // Any of these characters ends an unescaped name; to appear inside a name it must be
        // preceded by '&'.
        return "/.<>:#!&".IndexOf(ch) >= 0;
    }

    [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "ch")]
    private static bool IsValidStringCharacter(char ch)
    {
        // In XmlDocument.IsXmlChar, Unicode character 0xd800-0xdfff would be excluded, but we don't have to bother

        return true;
    }


    // Routines, consuming

    private static UABrowsePathFormatError TryConsumeBrowseName([NotNull] string value, out int namespaceIndex, [CanBeNull] out string name, [CanBeNull] out string remainder)
    {
        // The outputs are set first so that every early return leaves them defined; namespaceIndex
        // stays 0 when the name has no numeric prefix.
        namespaceIndex = 0;
        name = null;
        remainder = value;
        if (remainder.IsEmpty())
            return UABrowsePathFormatError.BrowseNameExpected;

        // Check for optional namespace index.
        if (Char.IsDigit(remainder[0]))
        {
            // Find out how many digits are available
            int digitCount = 0;
            // Counts the leading digits; for "12:Name" digitCount ends at 2, so "12" becomes the
            // namespace index and ":Name" is left.
            do
            {
                digitCount++;
            }
            while (digitCount < remainder.Length && Char.IsDigit(remainder[digitCount]));

            // Int32.TryParse fails for a digit run too large for an int, such as eleven digits,
            // which gives InvalidNamespaceIndex.
            if (!Int32.TryParse(remainder.Left(digitCount), out namespaceIndex))
                return UABrowsePathFormatError.InvalidNamespaceIndex;

            remainder = remainder.Substring(digitCount);

            // Check for name/namespace delimiter
            if (remainder.IsEmpty() || remainder[0] != ':')
                return UABrowsePathFormatError.NamespaceDelimiterExpected;
            remainder = remainder.Substring(1);
        }

        var nameStringBuilder = new StringBuilder();
        int i = 0;
        while (i < remainder.Length)
        {
            char ch = remainder[i];
            // '&' takes the following character literally, reserved or not; "a&/b" yields the name
            // "a/b".
            if (ch == '&')
            {
                // Character escape
                i++;
                // A trailing '&' with nothing after it is an error, and the remainder is cleared
                // before returning.
                if (i >= remainder.Length)
                {
                    remainder = "";
                    return UABrowsePathFormatError.IncompleteCharacterEscape;
                }

                // Just take the next character
                ch = remainder[i];

                nameStringBuilder.Append(ch);
                i++;
            }
            else
            {
                // The first unescaped reserved character ends the name and stays in the remainder
                // for the caller, such as the '/' that starts the next element.
                if (!IsNameChar(ch))
                    break;

                nameStringBuilder.Append(ch);
                i++;
            }
        }
        name = nameStringBuilder.ToString();
        remainder = remainder.Substring(i);

        // An empty name, as in the input "2:" or one starting with a reserved character, is
        // rejected even when a namespace index was read.
        if (name.IsEmpty())
            return UABrowsePathFormatError.NameExpected;

        return UABrowsePathFormatError.None;
    }

    private static UABrowsePathFormatError TryConsumeExtendedReference([NotNull] string value, [CanBeNull] out UANodeId referenceTypeId, [CanBeNull] out string remainder)
    {
        remainder = value;

        string text;
        // The bracket content is cut where the predicate sees ']'; that ']' stays in the
        // remainder, and TryConsumeReference then requires it.
        BriviNex.BaseLib.AmpersandEscaped.ParseAndUnescapeUntil(remainder, s => s[0] == ']', out text, out remainder);
        // The node id is parsed against a fixed namespace URI, not against
        // defaultNamespaceUriString.
        var exception = UANodeId.TryParse(text, "http://opcfoundation.org/UA/", out referenceTypeId);
        if (exception != null)
            return UABrowsePathFormatError.InvalidReferenceTypeId;

        return UABrowsePathFormatError.None;
    }

    private static UABrowsePathFormatError TryConsumeExtendedTarget([NotNull] string value, [CanBeNull] out UAQualifiedName targetName, [CanBeNull] out string remainder)
    {
        remainder = value;

        string text;
        BriviNex.BaseLib.AmpersandEscaped.ParseAndUnescapeUntil(remainder, s => s[0] == ']', out text, out remainder);
        // The target text is parsed as a qualified name against the same fixed namespace URI, not
        // against defaultNamespaceUriString.
        var exception = UAQualifiedName.TryParse(text, "http://opcfoundation.org/UA/", out targetName);
        if (exception != null)
            return UABrowsePathFormatError.InvalidTargetName;

        return UABrowsePathFormatError.None;
    }

    private UABrowsePathFormatError TryConsumeReference([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UANodeId referenceTypeId, [CanBeNull] out string remainder)
    {
        referenceTypeId = null;
        remainder = value;

        // This is reached with an empty string when the input ends right after the '!' modifier.
        if (remainder.IsEmpty())
            return UABrowsePathFormatError.StandardOrExtendedReferenceExpected;

        // Check for extended
        if (remainder[0] == '[')
        {
            remainder = remainder.Substring(1);

            // Extended
            {
                var errorStatus = TryConsumeExtendedReference(remainder, out referenceTypeId, out remainder);
                if (errorStatus != UABrowsePathFormatError.None)
                    return errorStatus;
            }
            if (remainder.IsEmpty() || remainder[0] != ']')
                return UABrowsePathFormatError.ArgumentEndCharacterExpected;
            remainder = remainder.Substring(1);
            return UABrowsePathFormatError.None;
        }

        // Otherwise the reference type is written as a browse name and resolved to a node id.
        return TryConsumeStandardReference(remainder, defaultNamespaceUriString, out referenceTypeId, out remainder);
    }

    private UABrowsePathFormatError TryConsumeReferenceType([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, out UABrowsePathElementType elementType, [CanBeNull] out UANodeId referenceTypeId, out bool includeSubtypes, [CanBeNull] out string remainder)
    {
        // ForwardReference is the default element type; only the '!' modifier changes it.
        elementType = UABrowsePathElementType.ForwardReference;
        referenceTypeId = null;
        includeSubtypes = true;
        remainder = value;
        if (remainder.IsEmpty())
            return UABrowsePathFormatError.ReferenceOrModifierExpected;

        // Check for no-subtypes modifier
        if (remainder[0] == '#')
        {
            includeSubtypes = false;
            remainder = remainder.Substring(1);
        }
        if (remainder.IsEmpty())
            return UABrowsePathFormatError.ReferenceOrModifierExpected;

        // Check for InverseReference modifier
        if (remainder[0] == '!')
        {
            elementType = UABrowsePathElementType.InverseReference;
            remainder = remainder.Substring(1);
        }

        return TryConsumeReference(remainder, defaultNamespaceUriString, out referenceTypeId, out remainder);
    }

    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private UABrowsePathFormatError TryConsumeStandardReference([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UANodeId referenceTypeId, [CanBeNull] out string remainder)
    {
        referenceTypeId = null;
        int namespaceIndex;
        string name;
        var errorStatus = TryConsumeBrowseName(value, out namespaceIndex, out name, out remainder);
        if (errorStatus != UABrowsePathFormatError.None)
            return errorStatus;

        // The namespace index and name are resolved against defaultNamespaceUriString, and the
        // helper's error code is returned unchanged.
        return UABrowsePathParserUtilities.GetReferenceTypeId(namespaceIndex, name, defaultNamespaceUriString, out referenceTypeId);
    }

    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    private UABrowsePathFormatError TryConsumeStandardTarget([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UAQualifiedName targetName, [CanBeNull] out string remainder)
    {
        targetName = null;
        int namespaceIndex;
        string name;
        var errorStatus = TryConsumeBrowseName(value, out namespaceIndex, out name, out remainder);
        if (errorStatus != UABrowsePathFormatError.None)
            return errorStatus;

        // The target is resolved in the same way as a reference name, but into a UAQualifiedName.
        return UABrowsePathParserUtilities.GetTargetName(namespaceIndex, name, defaultNamespaceUriString, out targetName);
    }

    private UABrowsePathFormatError TryConsumeTarget([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UAQualifiedName targetName, [CanBeNull] out string remainder)
    {
        targetName = null;
        remainder = value;
        if (remainder.IsEmpty())
            return UABrowsePathFormatError.StandardOrExtendedTargetExpected;

        // Check for extended
        if (remainder[0] == '[')
        {
            remainder = remainder.Substring(1);

            // Extended
            {
                var errorStatus = TryConsumeExtendedTarget(remainder, out targetName, out remainder);
                if (errorStatus != UABrowsePathFormatError.None)
                    return errorStatus;
            }
            if (remainder.IsEmpty() || remainder[0] != ']')
                return UABrowsePathFormatError.ArgumentEndCharacterExpected;
            remainder = remainder.Substring(1);
            return UABrowsePathFormatError.None;
        }

        return TryConsumeStandardTarget(remainder, defaultNamespaceUriString, out targetName, out remainder);
    }
}

}
