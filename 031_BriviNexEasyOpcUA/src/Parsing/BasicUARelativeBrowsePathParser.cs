namespace BriviNex.EasyOpc.UA.Parsing
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security;

    using JetBrains.Annotations;

    using BriviNex.BaseLib;
    using BriviNex.EasyOpc.UA.AddressSpace;
    using BriviNex.EasyOpc.UA.Extensions;

    /// <summary>
    /// Parses relative browse paths according to the standard syntax (as defined in the UA SDK).
    /// </summary>
    [Serializable]
    [System.Security.SecuritySafeCritical]
    internal class BasicUARelativeBrowsePathParser : IUARelativeBrowsePathParser
    {
        /// <summary>
        /// Base status code that the SDK reports for path parse failures; the case below adds
        /// 0x800000 to this value to match a second code.
        /// </summary>
        private const uint SdkParseErrorStatusCode = 0x80360000;

        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BasicUARelativeBrowsePathParser()
        {
        }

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
        [System.Security.SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        public IStringParsingError TryParse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString,
            [NotNull] UABrowsePathElementCollection browsePathElementCollection)
        {
            // Try parsing using the SDK
            Opc.Ua.RelativePathFormatter sdkRelativePathFormatter = null;
            // The SDK signals parse failures with exceptions. PerformSdkAction catches them and
            // returns them, so this method reports errors and does not throw.
            Exception exception = Toolkit.UAEngineBase.PerformSdkAction(Toolkit.UASdkCallType.Method, "RelativePathFormatter.Parse", () =>
                sdkRelativePathFormatter = Opc.Ua.RelativePathFormatter.Parse(value)
            );

            // Handle an error?
            if (exception != null)
            {
                // Try converting the exception to UAServiceException
                var uaServiceException = exception as UAServiceException;
                // Was it really the exception type that we are expecting?
                if (uaServiceException == null)
                {
                    // Any exception that is not a UAServiceException carries no status code, so it
                    // is wrapped with the exception attached.
                    return UABrowsePathParserUtilities.CreateError(
                        UABrowsePathFormatErrorCode.UnknownParseException, exception);
                }
                // Retrieve the service result
                UAServiceResult uaServiceResult = uaServiceException.ServiceResult;
                // Decide, according to the status code
                switch (uaServiceResult.StatusCode.InternalValue)
                {
                    case SdkParseErrorStatusCode:
                        return UABrowsePathParserUtilities.CreateError(
                            UABrowsePathFormatErrorCode.GenericParseError);
                    // The sum is a second SDK status code, formed by setting an extra bit on the
                    // base code and mapped to BadSyntaxError.
                    case SdkParseErrorStatusCode + 0x800000:
                        return UABrowsePathParserUtilities.CreateError(
                            UABrowsePathFormatErrorCode.BadSyntaxError);
                    default:
                        return UABrowsePathParserUtilities.CreateError(
                            UABrowsePathFormatErrorCode.UnknownParseStatusCode);
                }
            }

            // Copy the path to the collection
            foreach (var element in sdkRelativePathFormatter.Elements)
            {
                UABrowsePathElementType elementType;
                switch (element.ElementType)
                {
                    case Opc.Ua.RelativePathFormatter.ElementType.AnyHierarchical:
                        elementType = UABrowsePathElementType.AnyHierarchical;
                        break;
                    case Opc.Ua.RelativePathFormatter.ElementType.AnyComponent:
                        elementType = UABrowsePathElementType.AnyComponent;
                        break;
                    case Opc.Ua.RelativePathFormatter.ElementType.InverseReference:
                        elementType = UABrowsePathElementType.InverseReference;
                        break;
                    default:
                        // Every SDK element type not listed above, including a forward reference,
                        // maps to a forward reference.
                        elementType = UABrowsePathElementType.ForwardReference;
                        break;
                }
                // Checked inside the loop, so an empty path succeeds even with no default
                // namespace. A missing default fails only once there is at least one element, and
                // by then no element has been added yet.
                if (defaultNamespaceUriString == null)
                    return UABrowsePathParserUtilities.CreateError(UABrowsePathFormatErrorCode.NoDefaultNamespace);
                var qualifiedName = element.TargetName;
                UAQualifiedName targetName;
                IStringParsingError innerError1 = UABrowsePathParserUtilities.GetTargetName(qualifiedName.NamespaceIndex, qualifiedName.Name,
                    defaultNamespaceUriString, out targetName);
                if (innerError1 != null)
                    return innerError1;

                UABrowsePathElement browsePathElement;
                if (elementType.ReferenceTypeImplied())
                {
                    browsePathElement = new UABrowsePathElement(elementType, targetName);
                }
                else
                {
                    var referenceTypeName = element.ReferenceTypeName;
                    UANodeId referenceTypeId;
                    IStringParsingError innerError2 = UABrowsePathParserUtilities.GetReferenceTypeId(referenceTypeName.NamespaceIndex,
                        referenceTypeName.Name, defaultNamespaceUriString, out referenceTypeId);
                    if (innerError2 != null)
                        return innerError2;
                    // The SDK's subtype flag is copied as is; only the reference type name is
                    // resolved against the default namespace.
                    browsePathElement = new UABrowsePathElement(elementType, targetName, referenceTypeId, element.IncludeSubtypes);
                }
                // Elements before a failing conversion stay in the collection when the error is
                // returned.
                browsePathElementCollection.Add(browsePathElement);
            }

            // Return success
            return null;
        }

        #endregion
    }
}
