using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace BriviNex.BaseLib.LiveMapping
{
#pragma warning disable 1591
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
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
                    var temp = new ResourceManager("BriviNex.BaseLib.LiveMapping.Resource1", typeof (Resource1).Assembly);
                    resourceMan = temp;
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

        internal static string AbstractMapper_RegisterOperation_NoMappingSource {
            get {
                return ResourceManager.GetString("AbstractMapper_RegisterOperation_NoMappingSource", resourceCulture);
            }
        }

        internal static string AbstractMapping_GetTargetValue_NullLinkingTarget {
            get {
                return ResourceManager.GetString("AbstractMapping_GetTargetValue_NullLinkingTarget", resourceCulture);
            }
        }

        internal static string AbstractMapping_SetTargetValue_NullLinkingTarget {
            get {
                return ResourceManager.GetString("AbstractMapping_SetTargetValue_NullLinkingTarget", resourceCulture);
            }
        }

        internal static string AbstractMappingProvider_CannotDetermineMemberDataType {
            get {
                return ResourceManager.GetString("AbstractMappingProvider_CannotDetermineMemberDataType", resourceCulture);
            }
        }

        internal static string AbstractMappingProvider_CannotObtainTypeMappingDefinition {
            get {
                return ResourceManager.GetString("AbstractMappingProvider_CannotObtainTypeMappingDefinition", resourceCulture);
            }
        }

        internal static string AbstractMappingProvider_GetMetaValue_UnrecognizedMetaName {
            get {
                return ResourceManager.GetString("AbstractMappingProvider_GetMetaValue_UnrecognizedMetaName", resourceCulture);
            }
        }

        internal static string AbstractMappingProvider_MemberNotFound {
            get {
                return ResourceManager.GetString("AbstractMappingProvider_MemberNotFound", resourceCulture);
            }
        }

        internal static string AbstractMappingSource_AddMapping_AlreadyAssociated {
            get {
                return ResourceManager.GetString("AbstractMappingSource_AddMapping_AlreadyAssociated", resourceCulture);
            }
        }

        internal static string AbstractMappingSource_RemoveMapping_NotAssociated {
            get {
                return ResourceManager.GetString("AbstractMappingSource_RemoveMapping_NotAssociated", resourceCulture);
            }
        }

        internal static string ExecutionException_DefaultMessage {
            get {
                return ResourceManager.GetString("ExecutionException_DefaultMessage", resourceCulture);
            }
        }

        internal static string MappingException_DefaultMessage {
            get {
                return ResourceManager.GetString("MappingException_DefaultMessage", resourceCulture);
            }
        }

        internal static string ValidationException_DefaultMessage {
            get {
                return ResourceManager.GetString("ValidationException_DefaultMessage", resourceCulture);
            }
        }
        
        internal static string ExtenderPropertyMappingTarget_GetValue_Failure {
            get {
                return ResourceManager.GetString("ExtenderPropertyMappingTarget_GetValue_Failure", resourceCulture);
            }
        }
        
        internal static string ExtenderPropertyMappingTarget_SetValue_Failure {
            get {
                return ResourceManager.GetString("ExtenderPropertyMappingTarget_SetValue_Failure", resourceCulture);
            }
        }
        
        internal static string ExtenderPropertyMappingTarget_ValueTarget_ComponentType_Null {
            get {
                return ResourceManager.GetString("ExtenderPropertyMappingTarget_ValueTarget_ComponentType_Null", resourceCulture);
            }
        }
        
        internal static string ExtenderPropertyMappingTarget_ValueTarget_ExtenderProvider_Null {
            get {
                return ResourceManager.GetString("ExtenderPropertyMappingTarget_ValueTarget_ExtenderProvider_Null", resourceCulture);
            }
        }
        
        internal static string ExtenderPropertyMappingTarget_ValueTarget_TargetComponent_Null {
            get {
                return ResourceManager.GetString("ExtenderPropertyMappingTarget_ValueTarget_TargetComponent_Null", resourceCulture);
            }
        }
        
        internal static string ObjectMemberMappingTarget_GetValue_Failure {
            get {
                return ResourceManager.GetString("ObjectMemberMappingTarget_GetValue_Failure", resourceCulture);
            }
        }
        
        internal static string ObjectMemberMappingTarget_SetValue_Failure {
            get {
                return ResourceManager.GetString("ObjectMemberMappingTarget_SetValue_Failure", resourceCulture);
            }
        }
        
        internal static string ObjectMemberMappingTarget_ValueTarget_ComponentType_Null {
            get {
                return ResourceManager.GetString("ObjectMemberMappingTarget_ValueTarget_ComponentType_Null", resourceCulture);
            }
        }
        
        internal static string ObjectMemberMappingTarget_ValueTarget_ExtenderProvider_NotNull {
            get {
                return ResourceManager.GetString("ObjectMemberMappingTarget_ValueTarget_ExtenderProvider_NotNull", resourceCulture);
            }
        }
        
        internal static string ObjectMemberMappingTarget_ValueTarget_TargetComponent_Null {
            get {
                return ResourceManager.GetString("ObjectMemberMappingTarget_ValueTarget_TargetComponent_Null", resourceCulture);
            }
        }
        
        internal static string TargetAccessException_DefaultMessage {
            get {
                return ResourceManager.GetString("TargetAccessException_DefaultMessage", resourceCulture);
            }
        }
    }
#pragma warning restore 1591
}
