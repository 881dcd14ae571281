/*
 * Resolves the names in a parsed browse path element: a reference type name becomes a standard
 * node ID, and a target name becomes a qualified name in the default namespace. Both methods
 * accept only namespace index 0, need a default namespace URI, and report failure as an error
 * code.
 */
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    internal static class UABrowsePathParserUtilities
    {
        [ContractAnnotation(@"=> halt; => notnull, referenceTypeId:canbenull")]
        public static UABrowsePathFormatError GetReferenceTypeId(int namespaceIndex, [NotNull] string name,
            [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UANodeId referenceTypeId)
        {
            // Cleared first so the early error returns leave the out value null.
            referenceTypeId = null;

            // The index is checked before the default namespace, so a nonzero index reports this
            // error even when no default namespace exists.
            if (namespaceIndex != 0)
                return UABrowsePathFormatError.UnknownReferenceNamespaceIndex;

            if (defaultNamespaceUriString == null)
                return UABrowsePathFormatError.NoDefaultNamespace;

            // So far, the reference type name must be fully qualified.
            bool isStandardNodeId = false;
            // A name is looked up only when the default namespace is the standard OPC UA one; any
            // other URI gives UnknownReferenceTypeName.
            if (defaultNamespaceUriString == /*UANamespace*/ @"http://opcfoundation.org/UA/")
                isStandardNodeId = UANodeId.FindStandardNodeId(name, out referenceTypeId);

            if (!isStandardNodeId)
                return UABrowsePathFormatError.UnknownReferenceTypeName;

            return UABrowsePathFormatError.None;
        }


        [ContractAnnotation(@"=> halt; => notnull, targetname:canbenull")]
        public static UABrowsePathFormatError GetTargetName(int namespaceIndex, [NotNull] string name,
            [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UAQualifiedName targetname)
        {
            targetname = null;

            if (namespaceIndex != 0)
                return UABrowsePathFormatError.UnknownTargetNamespaceIndex;

            if (defaultNamespaceUriString == null)
                return UABrowsePathFormatError.NoDefaultNamespace;

            // The name is not checked here, so any string is paired with the default namespace
            // URI.
            targetname = new UAQualifiedName(defaultNamespaceUriString, name);
            return UABrowsePathFormatError.None;
        }
    }
}
