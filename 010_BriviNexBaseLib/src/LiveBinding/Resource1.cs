using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Access to localized resources.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resource1
    {
        private static ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1()
        {
        }
        
        ///<summary>Returns the cached ResourceManager instance used by this class.</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("BriviNex.BaseLib.LiveBinding.Resource1", typeof(Resource1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        ///<summary>Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        ///<summary>A parameter string appearing in MakeLinks does not specify the online binder, which is required.</summary>
        internal static string AbstractBindingGroup_MakeLinks_OnlineBinder_Null
        {
            get {return ResourceManager.GetString("AbstractBindingGroup_MakeLinks_OnlineBinder_Null", resourceCulture); }
        }

        ///<summary>Invalid binding type when unbinding.</summary>
        internal static string BinderBase_Unbind_InvalidBindingType
        {
            get {return ResourceManager.GetString("BinderBase_Unbind_InvalidBindingType", resourceCulture); }
        }

        ///<summary>Trying to convert a non-bindingbag instance to string.</summary>
        internal static string BindingBagConverter_ConvertTo_NotABindingBag
        {
            get {return ResourceManager.GetString("BindingBagConverter_ConvertTo_NotABindingBag", resourceCulture); }
        }

        ///<summary>Component specified as target for binding cannot be null.</summary>
        internal static string BindingBase_Attach_TargetComponent_Null
        {
            get {return ResourceManager.GetString("BindingBase_Attach_TargetComponent_Null", resourceCulture); }
        }

        ///<summary>MemberLinkingException while
        ///determining the linking target.</summary>
        internal static string BindingBase_CreateLinkingTarget_MemberLinkingException
        {
            get {return ResourceManager.GetString("BindingBase_CreateLinkingTarget_MemberLinkingException", resourceCulture); }
        }

        ///<summary>Trying to create a linking target of a binding which is not attached.</summary>
        internal static string BindingBase_CreateLinkingTarget_NullTargetComponent
        {
            get {return ResourceManager.GetString("BindingBase_CreateLinkingTarget_NullTargetComponent", resourceCulture); }
        }

        ///<summary>MemberLinkingException while
        ///determining the mapping data type.</summary>
        internal static string BindingBase_DetermineMappingDataType_MemberLinkingException
        {
            get {return ResourceManager.GetString("BindingBase_DetermineMappingDataType_MemberLinkingException", resourceCulture); }
        }

        ///<summary>A generic binding lifetime exception.</summary>
        internal static string BindingException_DefaultMessage
        {
            get {return ResourceManager.GetString("BindingException_DefaultMessage", resourceCulture); }
        }

        ///<summary>Value target component cannot be null.</summary>
        internal static string MappingBinding_NewLinkingTarget_ValueTarget_TargetComponent_Null
        {
            get {return ResourceManager.GetString("MappingBinding_NewLinkingTarget_ValueTarget_TargetComponent_Null", resourceCulture); }
        }

        ///<summary>Invalid binding type when binding.</summary>
        internal static string PointBinder_Bind_InvalidBindingType
        {
            get {return ResourceManager.GetString("PointBinder_Bind_InvalidBindingType", resourceCulture); }
        }

        ///<summary>Invalid binding type for creating new binding.</summary>
        internal static string PointBinder_CreateBinding_InvalidBindingType
        {
            get {return ResourceManager.GetString("PointBinder_CreateBinding_InvalidBindingType", resourceCulture); }
        }

        ///<summary>The PointBinder's SubscribePointService property is null.</summary>
        internal static string PointBinder_PointSubscriberOnPointChanged_SubscribePointService_Null
        {
            get {return ResourceManager.GetString("PointBinder_PointSubscriberOnPointChanged_SubscribePointService_Null", resourceCulture); }
        }

        ///<summary>Attempting to read but the binder is not online.</summary>
        internal static string PointBinder_Read_NotOnline
        {
            get {return ResourceManager.GetString("PointBinder_Read_NotOnline", resourceCulture); }
        }

        ///<summary>The PointBinder's ReadPointService property is null.</summary>
        internal static string PointBinder_Read_ReadPointService_Null
        {
            get {return ResourceManager.GetString("PointBinder_Read_ReadPointService_Null", resourceCulture); }
        }

        ///<summary>Attempting to subscribe but the binder is not online.</summary>
        internal static string PointBinder_Subscribe_NotOnline
        {
            get {return ResourceManager.GetString("PointBinder_Subscribe_NotOnline", resourceCulture); }
        }

        ///<summary>The PointBinder's SubscribePointService property is null.</summary>
        internal static string PointBinder_Subscribe_SubscribePointService_Null
        {
            get {return ResourceManager.GetString("PointBinder_Subscribe_SubscribePointService_Null", resourceCulture); }
        }

        ///<summary>Attempting to write but the binder is not online.</summary>
        internal static string PointBinder_Write_NotOnline
        {
            get {return ResourceManager.GetString("PointBinder_Write_NotOnline", resourceCulture); }
        }

        ///<summary>The PointBinder's WritePointService property is null.</summary>
        internal static string PointBinder_Write_WritePointService_Null
        {
            get {return ResourceManager.GetString("PointBinder_Write_WritePointService_Null", resourceCulture); }
        }

        ///<summary>The CurrentConnectivity in the event argument is null.</summary>
        internal static string PointBinding_ExecuteRead_CurrentConnectivity_Null
        {
            get {return ResourceManager.GetString("PointBinding_ExecuteRead_CurrentConnectivity_Null", resourceCulture); }
        }

        ///<summary>The CurrentConnectivity in the event argument is null.</summary>
        internal static string PointBinding_ExecuteSubscribe_CurrentConnectivity_Null
        {
            get {return ResourceManager.GetString("PointBinding_ExecuteSubscribe_CurrentConnectivity_Null", resourceCulture); }
        }

        ///<summary>The CurrentConnectivity in the event argument is null.</summary>
        internal static string PointBinding_ExecuteWrite_CurrentConnectivity_Null
        {
            get {return ResourceManager.GetString("PointBinding_ExecuteWrite_CurrentConnectivity_Null", resourceCulture); }
        }

        ///<summary>This binding does not represent an event member or target.</summary>
        internal static string PointBinding_GetInputArguments_CurrentLinkingTarget_Null
        {
            get {return ResourceManager.GetString("PointBinding_GetInputArguments_CurrentLinkingTarget_Null", resourceCulture); }
        }

        ///<summary>The CurrentConnectivity in the event argument is null.</summary>
        internal static string PointBinding_ReadEventHandler_CurrentConnectivity_Null
        {
            get {return ResourceManager.GetString("PointBinding_ReadEventHandler_CurrentConnectivity_Null", resourceCulture); }
        }

        ///<summary>This binding does not represent an event member or target.</summary>
        internal static string PointBinding_SetOutputArguments_CurrentLinkingTarget_Null
        {
            get {return ResourceManager.GetString("PointBinding_SetOutputArguments_CurrentLinkingTarget_Null", resourceCulture); }
        }

        ///<summary>The CurrentConnectivity in the event argument is null.</summary>
        internal static string PointBinding_WriteEventHandler_CurrentConnectivity_Null
        {
            get {return ResourceManager.GetString("PointBinding_WriteEventHandler_CurrentConnectivity_Null", resourceCulture); }
        }

        ///<summary>A parameter string appearing in ExecuteRead does not specify the online binder, which is required.</summary>
        internal static string PointBindingGroup_ExecuteRead_OnlineBinder_Null
        {
            get {return ResourceManager.GetString("PointBindingGroup_ExecuteRead_OnlineBinder_Null", resourceCulture); }
        }

        ///<summary>A parameter string appearing in ExecuteSubscribe does not specify the online binder, which is required.</summary>
        internal static string PointBindingGroup_ExecuteSubscribe_OnlineBinder_Null
        {
            get {return ResourceManager.GetString("PointBindingGroup_ExecuteSubscribe_OnlineBinder_Null", resourceCulture); }
        }

        ///<summary>A parameter string appearing in ExecuterWrite does not specify the online binder, which is required.</summary>
        internal static string PointBindingGroup_ExecuteWrite_OnlineBinder_Null
        {
            get {return ResourceManager.GetString("PointBindingGroup_ExecuteWrite_OnlineBinder_Null", resourceCulture); }
        }

        ///<summary>The binder specified in the parameter string is null.</summary>
        internal static string PointBindingGroup_ReadEventHandler_OnlineBinder_Null
        {
            get {return ResourceManager.GetString("PointBindingGroup_ReadEventHandler_OnlineBinder_Null", resourceCulture); }
        }

        ///<summary>The binder specified in the parameter string is null.</summary>
        internal static string PointBindingGroup_WriteEventHandler_OnlineBinder_Null
        {
            get {return ResourceManager.GetString("PointBindingGroup_WriteEventHandler_OnlineBinder_Null", resourceCulture); }
        }
    }
} // namespace BriviNex.BaseLib.LiveBinding
