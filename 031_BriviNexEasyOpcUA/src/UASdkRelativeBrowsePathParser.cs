/*
 * Parses a relative browse path by passing the whole string to the OPC UA SDK's
 * RelativePathFormatter.Parse and then converting each parsed element into a UABrowsePathElement.
 * A parse failure is turned into a format error code according to its service status code. The SDK
 * returns names as a namespace index plus a name, and these are resolved against
 * defaultNamespaceUriString through UABrowsePathParserUtilities. The first error ends the
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Opc.Ua;

using JetBrains.Annotations;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.UA.Extensions;
using BriviNex.EasyOpc.UA.Toolkit;


using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{

///<summary>
/// Parser of Relative Browse Paths using the SDK RelativePathFormatter class.
/// Note that according to our tests, SDK 1.02 does not accept NamespaceUri syntax in the relative paths. (Which other
/// parsers accept.)
///</summary>

internal class UASdkRelativeBrowsePathParser : IUARelativeBrowsePathParser
{
    #region Private constants

    /// <summary>
    /// This status code maps to GenericParseError; it is one of only two codes that get their own
    /// error value.
    /// </summary>
    private const uint SdkParseErrorStatusCode = 0x80360000;

    #endregion

    #region Public interface
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    static UASdkRelativeBrowsePathParser()
    {
    }
    #endregion
    #region Interface IUARelativeBrowsePathParser
    ///<summary>
    /// Attempts to parse a string value to an instance of a relative browse path.
    /// Note that parsing component names requires that the browse names are already resolved. Use overloads with more
    /// parameters if you need a component name to be resolved.
    ///</summary>
    /// <returns>Whether the operation succeeded.</returns>
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
    public UABrowsePathFormatError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] List<UABrowsePathElement> browsePathElementList)
    {
        RelativePathFormatter sdkRelativePath = null;
        // A failure comes back as the returned exception, and sdkRelativePath is assigned only
        // when Parse completes.
        Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "RelativePathFormatter.Parse",
            () =>
            {
                sdkRelativePath = RelativePathFormatter.Parse(value);
            }
            );
        if (exception != null)
        {
            // Only a UAServiceException carries a status code that can be mapped; any other
            // exception becomes UnknownParseException.
            var uaException = exception as UAServiceException;
            if (uaException == null)
                return UABrowsePathFormatError.UnknownParseException;
            var serviceResult = uaException.ServiceResult;
            // Two status codes map to specific errors, and any other code gives
            // UnknownParseStatusCode.
            switch (serviceResult.StatusCode.InternalValue)
            {
            case SdkParseErrorStatusCode:
                return UABrowsePathFormatError.GenericParseError;
            case 0x80B60000:
                return UABrowsePathFormatError.BadSyntaxError;
            default:
                return UABrowsePathFormatError.UnknownParseStatusCode;
            }
        }
        foreach (var element in sdkRelativePath.Elements)
        {
            UABrowsePathElementType elementType;
            // Any element type other than the three listed is treated as ForwardReference.
            switch (element.ElementType)
            {
            case RelativePathFormatter.ElementType.AnyHierarchical:
                elementType = UABrowsePathElementType.AnyHierarchical;
                break;
            case RelativePathFormatter.ElementType.AnyComponent:
                elementType = UABrowsePathElementType.AnyComponent;
                break;
            case RelativePathFormatter.ElementType.InverseReference:
                elementType = UABrowsePathElementType.InverseReference;
                break;
            default:
                elementType = UABrowsePathElementType.ForwardReference;
                break;
            }

            // This check runs per element, so an input that yields no elements succeeds without a
            // default namespace, while each element requires one.
            if (defaultNamespaceUriString == null)
                return UABrowsePathFormatError.NoDefaultNamespace;

            UAQualifiedName targetName;
            {
                // GetTargetName turns the SDK's namespace index and name into a UAQualifiedName
                // using defaultNamespaceUriString.
                var targetUnresolvedName = element.TargetName;
                var errorStatus = UABrowsePathParserUtilities.GetTargetName(targetUnresolvedName.NamespaceIndex, targetUnresolvedName.Name, defaultNamespaceUriString, out targetName);
                if (errorStatus != UABrowsePathFormatError.None)
                    return errorStatus;
            }

            UABrowsePathElement browsePathElement;
            // Element types with an implied reference type skip resolving ReferenceTypeName
            // entirely.
            if (elementType.ReferenceTypeImplied())
            {
                browsePathElement = new UABrowsePathElement(elementType, targetName);
            }
            else
            {
                UANodeId referenceTypeId;
                var referenceTypeUnresolvedName = element.ReferenceTypeName;
                var referenceTypeName = referenceTypeUnresolvedName.Name;
                var errorStatus = UABrowsePathParserUtilities.GetReferenceTypeId(referenceTypeUnresolvedName.NamespaceIndex, referenceTypeName, defaultNamespaceUriString, out referenceTypeId);
                if (errorStatus != UABrowsePathFormatError.None)
                    return errorStatus;

                // includeSubtypes is taken directly from the SDK element.
                browsePathElement = new UABrowsePathElement(elementType, targetName, referenceTypeId, element.IncludeSubtypes);
            }
            // Elements are appended as they are converted, so an error return leaves the earlier
            // elements in the list.
            browsePathElementList.Add(browsePathElement);
        }
        return UABrowsePathFormatError.None;
    }
    #endregion
}

}
