using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resource1
    {
            private static ResourceManager resourceMan;
            private static CultureInfo resourceCulture;
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Resource1()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            internal static ResourceManager ResourceManager
            {
                get
                {
                    if (ReferenceEquals(resourceMan, null))
                    {
                        ResourceManager resourceManager = new ResourceManager("BriviNex.EasyOpc.UA.Parsing.Resource1", typeof(Resource1).Assembly);
                        resourceMan = resourceManager;
                    }
                    return resourceMan;
                }
            }

            [EditorBrowsable(EditorBrowsableState.Advanced)]
            internal static CultureInfo Culture
            {
                get
                {
                    return resourceCulture;
                }
                set
                {
                    resourceCulture = value;
                }
            }

            internal static string UABrowsePathFormatErrorMessage_ArgumentEndCharacterExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_ArgumentEndCharacterExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_BadSyntaxError
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_BadSyntaxError", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_BrowseNameExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_BrowseNameExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_EmptyRelativePath
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_EmptyRelativePath", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_GenericParseError
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_GenericParseError", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_IncompleteCharacterEscape
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_IncompleteCharacterEscape", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_InvalidNamespaceIndex
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_InvalidNamespaceIndex", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_InvalidReferenceTypeCharacter
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_InvalidReferenceTypeCharacter", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_NameExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_NameExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_NamespaceDelimiterExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_NamespaceDelimiterExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_NoDefaultNamespace
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_NoDefaultNamespace", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_NotRelative
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_NotRelative", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_ReferenceOrModifierExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_ReferenceOrModifierExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_ReferenceTypeEndCharacterExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_ReferenceTypeEndCharacterExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_RelativeWithNoBase
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_RelativeWithNoBase", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_StandardOrExtendedReferenceExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_StandardOrExtendedReferenceExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_StandardOrExtendedTargetExpected
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_StandardOrExtendedTargetExpected", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_UnknownParseException
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_UnknownParseException", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_UnknownParseStatusCode
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_UnknownParseStatusCode", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_UnknownReferenceNamespaceIndex
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_UnknownReferenceNamespaceIndex", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_UnknownReferenceTypeName
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_UnknownReferenceTypeName", resourceCulture);
                }
            }

            internal static string UABrowsePathFormatErrorMessage_UnknownTargetNamespaceIndex
            {
                get
                {
                    return ResourceManager.GetString("UABrowsePathFormatErrorMessage_UnknownTargetNamespaceIndex", resourceCulture);
                }
            }

            internal static string UAIndexRangeListName_TryParse_BadSdkServiceResult
            {
                get
                {
                    return ResourceManager.GetString("UAIndexRangeListName_TryParse_BadSdkServiceResult", resourceCulture);
                }
            }

            internal static string UANodeId_TryParse_NoIdentifier
            {
                get
                {
                    return ResourceManager.GetString("UANodeId_TryParse_NoIdentifier", resourceCulture);
                }
            }

            internal static string UANodeId_TryParse_NoNamespace
            {
                get
                {
                    return ResourceManager.GetString("UANodeId_TryParse_NoNamespace", resourceCulture);
                }
            }

            internal static string UANodeId_TryParse_SdkException
            {
                get
                {
                    return ResourceManager.GetString("UANodeId_TryParse_SdkException", resourceCulture);
                }
            }

            internal static string UAQualifiedName_TryParse_NoNamespaceUri
            {
                get
                {
                    return ResourceManager.GetString("UAQualifiedName_TryParse_NoNamespaceUri", resourceCulture);
                }
            }

            internal static string UAQualifiedName_TryParse_NotAStringId
            {
                get
                {
                    return ResourceManager.GetString("UAQualifiedName_TryParse_NotAStringId", resourceCulture);
                }
            }

            internal static string UAQualifiedName_TryParse_SdkException
            {
                get
                {
                    return ResourceManager.GetString("UAQualifiedName_TryParse_SdkException", resourceCulture);
                }
            }
    }
}
