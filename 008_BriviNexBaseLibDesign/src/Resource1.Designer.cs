namespace BriviNex.BaseLib.Design
{

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class Resource1
{

	private static global::System.Resources.ResourceManager resourceMan;

	private static global::System.Globalization.CultureInfo resourceCulture;

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
	internal Resource1()
	{
	}

	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static global::System.Resources.ResourceManager ResourceManager
	{
		get
		{
			if (object.ReferenceEquals(resourceMan, null))
			{
				global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriviNex.BaseLib.Design.Resource1", typeof(Resource1).Assembly);
				resourceMan = temp;
			}
			return resourceMan;
		}
	}

	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static global::System.Globalization.CultureInfo Culture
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

	internal static string BindingBagEditor_CreateItem_NullBindingProvider
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditor_CreateItem_NullBindingProvider", resourceCulture);
		}
	}

	internal static string BindingBagEditorForm_addButton_Click_BindingBagEditorNull
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditorForm_addButton_Click_BindingBagEditorNull", resourceCulture);
		}
	}

	internal static string BindingBagEditorForm_CreateItem_NullBindingBagEditor
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditorForm_CreateItem_NullBindingBagEditor", resourceCulture);
		}
	}

	internal static string BindingBagEditorForm_CreateItem_NullBindingProvider
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditorForm_CreateItem_NullBindingProvider", resourceCulture);
		}
	}

	internal static string BindingBagEditorForm_itemPropertyGrid_SelectedObjectsChanged_SelectedObjects_Null
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditorForm_itemPropertyGrid_SelectedObjectsChanged_SelectedObjects_Null", resourceCulture);
		}
	}

	internal static string BindingBagEditorForm_NoBindingTypesAvailable
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditorForm_NoBindingTypesAvailable", resourceCulture);
		}
	}

	internal static string BindingBagEditorForm_NoBindingTypesAvailable_Details
	{
		get
		{
			return ResourceManager.GetString("BindingBagEditorForm_NoBindingTypesAvailable_Details", resourceCulture);
		}
	}

	internal static string BindingErrorsDetailsForm_Caption
	{
		get
		{
			return ResourceManager.GetString("BindingErrorsDetailsForm_Caption", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_BindingErrorsCaption
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_BindingErrorsCaption", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_BindingExtenderOnBindingErrors_BindingExtender_Null
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_BindingExtenderOnBindingErrors_BindingExtender_Null", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_EditBindings_Component_Null
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_EditBindings_Component_Null", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_GetExtendeeVerbs_EditLiveBindings
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_GetExtendeeVerbs_EditLiveBindings", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_GetExtendeeVerbs_RemoveLiveBindings
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_GetExtendeeVerbs_RemoveLiveBindings", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_InternalError_BindingExtender_Null
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_InternalError_BindingExtender_Null", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_Verbs_DesignOffline
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_Verbs_DesignOffline", resourceCulture);
		}
	}

	internal static string BindingExtenderDesigner_Verbs_DesignOnline
	{
		get
		{
			return ResourceManager.GetString("BindingExtenderDesigner_Verbs_DesignOnline", resourceCulture);
		}
	}

	internal static global::System.Drawing.Bitmap close
	{
		get
		{
			object obj = ResourceManager.GetObject("close", resourceCulture);
			return ((global::System.Drawing.Bitmap)(obj));
		}
	}

	internal static string ConcreteCommonDialogDesigner_TestDialogHandler_InternalError_CommonDialog_Null
	{
		get
		{
			return ResourceManager.GetString("ConcreteCommonDialogDesigner_TestDialogHandler_InternalError_CommonDialog_Null", resourceCulture);
		}
	}

	internal static string ConcreteCommonDialogDesigner_Verbs_TestDialog
	{
		get
		{
			return ResourceManager.GetString("ConcreteCommonDialogDesigner_Verbs_TestDialog", resourceCulture);
		}
	}

	internal static string ExtenderProviderDesigner_InternalError_ExtenderProvider_Null
	{
		get
		{
			return ResourceManager.GetString("ExtenderProviderDesigner_InternalError_ExtenderProvider_Null", resourceCulture);
		}
	}

	internal static string ExtenderProviderDesigner_SelectionServiceOnSelectionChanged_SelectionService_Null
	{
		get
		{
			return ResourceManager.GetString("ExtenderProviderDesigner_SelectionServiceOnSelectionChanged_SelectionService_Null", resourceCulture);
		}
	}

	internal static string PointBinderDesigner_BindToItem_Binder_Null
	{
		get
		{
			return ResourceManager.GetString("PointBinderDesigner_BindToItem_Binder_Null", resourceCulture);
		}
	}

	internal static string PointBinderDesigner_GetExtendeeVerbs_BindToPoint
	{
		get
		{
			return ResourceManager.GetString("PointBinderDesigner_GetExtendeeVerbs_BindToPoint", resourceCulture);
		}
	}
}

}
