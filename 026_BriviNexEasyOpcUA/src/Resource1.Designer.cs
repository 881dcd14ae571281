using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.CodeDom.Compiler;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// The strings of the Browsing, Generic, LiveMapping and Modelling classes of this assembly (src/Resource1.resx).
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resource1
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resource1() { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new ResourceManager("BriviNex.EasyOpc.UA.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ProblemBrowsingUANodes
        {
            get { return ResourceManager.GetString("ProblemBrowsingUANodes", resourceCulture); }
        }

        internal static string UAAttributeDataResult_CheckAttributeData_IncompatibleType
        {
            get { return ResourceManager.GetString("UAAttributeDataResult_CheckAttributeData_IncompatibleType", resourceCulture); }
        }

        internal static string UAAttributeData_CheckValue_IncompatibleType
        {
            get { return ResourceManager.GetString("UAAttributeData_CheckValue_IncompatibleType", resourceCulture); }
        }

        internal static string UADataMapping_MappingSource_CurrentlySubscribed
        {
            get { return ResourceManager.GetString("UADataMapping_MappingSource_CurrentlySubscribed", resourceCulture); }
        }

        internal static string UADataMapping_SetResult_OperationResult_LinkingTarget_Null
        {
            get { return ResourceManager.GetString("UADataMapping_SetResult_OperationResult_LinkingTarget_Null", resourceCulture); }
        }

        internal static string UADataMapping_SetResult_UAAttributeDataResult_LinkingTarget_Null
        {
            get { return ResourceManager.GetString("UADataMapping_SetResult_UAAttributeDataResult_LinkingTarget_Null", resourceCulture); }
        }

        internal static string UAMapper_DataMissingMonitoringParameters
        {
            get { return ResourceManager.GetString("UAMapper_DataMissingMonitoringParameters", resourceCulture); }
        }

        internal static string UAMapper_DataMissingReadParameters
        {
            get { return ResourceManager.GetString("UAMapper_DataMissingReadParameters", resourceCulture); }
        }

        internal static string UAMapper_DataMissingSubscriptionParameters
        {
            get { return ResourceManager.GetString("UAMapper_DataMissingSubscriptionParameters", resourceCulture); }
        }

        internal static string UAMapper_DeferredMapNode_NotConfigured
        {
            get { return ResourceManager.GetString("UAMapper_DeferredMapNode_NotConfigured", resourceCulture); }
        }

        internal static string UAMapper_StatusCodeIsNull
        {
            get { return ResourceManager.GetString("UAMapper_StatusCodeIsNull", resourceCulture); }
        }

        internal static string UAMapper_Write_AttributeDataIsNull
        {
            get { return ResourceManager.GetString("UAMapper_Write_AttributeDataIsNull", resourceCulture); }
        }

        internal static string UAMapper_Write_ImproperCombinationOfMappings
        {
            get { return ResourceManager.GetString("UAMapper_Write_ImproperCombinationOfMappings", resourceCulture); }
        }

        internal static string UAMapper_Write_MoreThanOneAttributeDataMapping
        {
            get { return ResourceManager.GetString("UAMapper_Write_MoreThanOneAttributeDataMapping", resourceCulture); }
        }

        internal static string UAMapper_Write_MoreThanOneServerTimestampMapping
        {
            get { return ResourceManager.GetString("UAMapper_Write_MoreThanOneServerTimestampMapping", resourceCulture); }
        }

        internal static string UAMapper_Write_MoreThanOneSourceTimestampMapping
        {
            get { return ResourceManager.GetString("UAMapper_Write_MoreThanOneSourceTimestampMapping", resourceCulture); }
        }

        internal static string UAMapper_Write_MoreThanOneStatusCodeMapping
        {
            get { return ResourceManager.GetString("UAMapper_Write_MoreThanOneStatusCodeMapping", resourceCulture); }
        }

        internal static string UAMapper_Write_MoreThanOneValueMapping
        {
            get { return ResourceManager.GetString("UAMapper_Write_MoreThanOneValueMapping", resourceCulture); }
        }

        internal static string UAMapper_Write_ServerTimestampIsNull
        {
            get { return ResourceManager.GetString("UAMapper_Write_ServerTimestampIsNull", resourceCulture); }
        }

        internal static string UAMapper_Write_ServerTimestampLocalIsNull
        {
            get { return ResourceManager.GetString("UAMapper_Write_ServerTimestampLocalIsNull", resourceCulture); }
        }

        internal static string UAMapper_Write_SourceTimestampIsNull
        {
            get { return ResourceManager.GetString("UAMapper_Write_SourceTimestampIsNull", resourceCulture); }
        }

        internal static string UAMapper_Write_SourceTimestampLocalIsNull
        {
            get { return ResourceManager.GetString("UAMapper_Write_SourceTimestampLocalIsNull", resourceCulture); }
        }

        internal static string UAMappingContext_ApplyMemberMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters
        {
            get { return ResourceManager.GetString("UAMappingContext_ApplyMemberMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters", resourceCulture); }
        }

        internal static string UAMappingContext_ApplyMemberMappingDefinition_UAEndpointAttributeMissingUrlString
        {
            get { return ResourceManager.GetString("UAMappingContext_ApplyMemberMappingDefinition_UAEndpointAttributeMissingUrlString", resourceCulture); }
        }

        internal static string UAMappingContext_ApplyTypeMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters
        {
            get { return ResourceManager.GetString("UAMappingContext_ApplyTypeMappingDefinition_UADataChangeFilterAttributeMissingMonitoringParameters", resourceCulture); }
        }

        internal static string UAMappingContext_ExpandNodeIdTemplate_Errors
        {
            get { return ResourceManager.GetString("UAMappingContext_ExpandNodeIdTemplate_Errors", resourceCulture); }
        }

        internal static string UAModelClient_AddNode_Duplicate
        {
            get { return ResourceManager.GetString("UAModelClient_AddNode_Duplicate", resourceCulture); }
        }

        internal static string UAModelClient_AssertMappingContext_Failure
        {
            get { return ResourceManager.GetString("UAModelClient_AssertMappingContext_Failure", resourceCulture); }
        }

        internal static string UAModelClient_GetNode_NullModel
        {
            get { return ResourceManager.GetString("UAModelClient_GetNode_NullModel", resourceCulture); }
        }

        internal static string UAModel_DefineNodeType_UATypeDefinitionIdAttributeMissing
        {
            get { return ResourceManager.GetString("UAModel_DefineNodeType_UATypeDefinitionIdAttributeMissing", resourceCulture); }
        }
    } // Resource1
}
