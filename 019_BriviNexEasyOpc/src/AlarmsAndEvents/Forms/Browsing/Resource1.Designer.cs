using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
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
					var manager = new ResourceManager("BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing.Resource1", typeof(Resource1).Assembly);
					resourceMan = manager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static string Lookup(string name)
		{
			return ResourceManager.GetString(name, resourceCulture);
		}

		internal static string AEAreaOrSourceBrowsePresentation_BranchFilterLabel
		{
			get { return Lookup("AEAreaOrSourceBrowsePresentation_BranchFilterLabel"); }
		}

		internal static string AEAreaOrSourceBrowsePresentation_LeafFilterLabel
		{
			get { return Lookup("AEAreaOrSourceBrowsePresentation_LeafFilterLabel"); }
		}

		internal static string AEAreaOrSourceNodePresentation_GetInfoText_Area
		{
			get { return Lookup("AEAreaOrSourceNodePresentation_GetInfoText_Area"); }
		}

		internal static string AEAreaOrSourceNodePresentation_GetInfoText_Root
		{
			get { return Lookup("AEAreaOrSourceNodePresentation_GetInfoText_Root"); }
		}

		internal static string AEAreaOrSourceNodePresentation_GetInfoText_Separator
		{
			get { return Lookup("AEAreaOrSourceNodePresentation_GetInfoText_Separator"); }
		}

		internal static string AEAreaOrSourceNodePresentation_GetInfoText_Source
		{
			get { return Lookup("AEAreaOrSourceNodePresentation_GetInfoText_Source"); }
		}

		internal static string AEAreaOrSourceNodePresentation_GetTypeName_AENodeBrowseNode
		{
			get { return Lookup("AEAreaOrSourceNodePresentation_GetTypeName_AENodeBrowseNode"); }
		}

		internal static string AEAreasAndSourcesNodePresentation_FlagsLabel
		{
			get { return Lookup("AEAreasAndSourcesNodePresentation_FlagsLabel"); }
		}

		internal static string AEAreasAndSourcesNodePresentation_QualifiedNameLabel
		{
			get { return Lookup("AEAreasAndSourcesNodePresentation_QualifiedNameLabel"); }
		}

		internal static string AEAttributeBrowsePresentation_CategoryDescriptionFormat
		{
			get { return Lookup("AEAttributeBrowsePresentation_CategoryDescriptionFormat"); }
		}

		internal static string AEAttributeBrowsePresentation_CategoryIdFormat
		{
			get { return Lookup("AEAttributeBrowsePresentation_CategoryIdFormat"); }
		}

		internal static string AEAttributeNodePresentation_GetTypeName_AEAttributeBrowseNode
		{
			get { return Lookup("AEAttributeNodePresentation_GetTypeName_AEAttributeBrowseNode"); }
		}

		internal static string AECategoryConditionBrowsePresentation_CategoryDescriptionFormat
		{
			get { return Lookup("AECategoryConditionBrowsePresentation_CategoryDescriptionFormat"); }
		}

		internal static string AECategoryConditionBrowsePresentation_CategoryIdFormat
		{
			get { return Lookup("AECategoryConditionBrowsePresentation_CategoryIdFormat"); }
		}

		internal static string AECategoryNodePresentation_AttributesLabel
		{
			get { return Lookup("AECategoryNodePresentation_AttributesLabel"); }
		}

		internal static string AECategoryNodePresentation_ConditionsLabel
		{
			get { return Lookup("AECategoryNodePresentation_ConditionsLabel"); }
		}

		internal static string AECategoryNodePresentation_GetDisplayName_CategoryIdFormat
		{
			get { return Lookup("AECategoryNodePresentation_GetDisplayName_CategoryIdFormat"); }
		}

		internal static string AECategoryNodePresentation_GetTypeName_AECategoryBrowseNode
		{
			get { return Lookup("AECategoryNodePresentation_GetTypeName_AECategoryBrowseNode"); }
		}

		internal static string AEConditionNodePresentation_GetTypeName_AEConditionBrowseNode
		{
			get { return Lookup("AEConditionNodePresentation_GetTypeName_AEConditionBrowseNode"); }
		}

		internal static string AESubconditionNodePresentation_GetTypeName_AESubconditionBrowseNode
		{
			get { return Lookup("AESubconditionNodePresentation_GetTypeName_AESubconditionBrowseNode"); }
		}

		internal static string CannotObtainEventCategoryDetails
		{
			get { return Lookup("CannotObtainEventCategoryDetails"); }
		}

		internal static string ConditionNameColumnTitle
		{
			get { return Lookup("ConditionNameColumnTitle"); }
		}

		internal static string DataTypeColumnTitle
		{
			get { return Lookup("DataTypeColumnTitle"); }
		}

		internal static string DescriptionColumnTitle
		{
			get { return Lookup("DescriptionColumnTitle"); }
		}

		internal static string NameColumnTitle
		{
			get { return Lookup("NameColumnTitle"); }
		}

		internal static string OpcAEAreasAndSourcesDialog_AreaTreeLabel
		{
			get { return Lookup("OpcAEAreasAndSourcesDialog_AreaTreeLabel"); }
		}

		internal static string OpcAEAreasAndSourcesDialog_LocationLabel
		{
			get { return Lookup("OpcAEAreasAndSourcesDialog_LocationLabel"); }
		}

		internal static string OpcAEAreasAndSourcesDialog_NodeListLabel
		{
			get { return Lookup("OpcAEAreasAndSourcesDialog_NodeListLabel"); }
		}

		internal static string OpcAEAreasAndSourcesDialog_RootElementText
		{
			get { return Lookup("OpcAEAreasAndSourcesDialog_RootElementText"); }
		}

		internal static string OpcAEAreasAndSourcesDialog_ServerClassLabel
		{
			get { return Lookup("OpcAEAreasAndSourcesDialog_ServerClassLabel"); }
		}

		internal static string OpcAEAreasAndSourcesDialog_Title
		{
			get { return Lookup("OpcAEAreasAndSourcesDialog_Title"); }
		}

		internal static string OpcAEAttributesDialog_AttributeIdLabel
		{
			get { return Lookup("OpcAEAttributesDialog_AttributeIdLabel"); }
		}

		internal static string OpcAEAttributesDialog_AttributeListLabel
		{
			get { return Lookup("OpcAEAttributesDialog_AttributeListLabel"); }
		}

		internal static string OpcAEAttributesDialog_EventCategoryLabel
		{
			get { return Lookup("OpcAEAttributesDialog_EventCategoryLabel"); }
		}

		internal static string OpcAEAttributesDialog_LocationLabel
		{
			get { return Lookup("OpcAEAttributesDialog_LocationLabel"); }
		}

		internal static string OpcAEAttributesDialog_NodeInformationLabel
		{
			get { return Lookup("OpcAEAttributesDialog_NodeInformationLabel"); }
		}

		internal static string OpcAEAttributesDialog_ServerClassLabel
		{
			get { return Lookup("OpcAEAttributesDialog_ServerClassLabel"); }
		}

		internal static string OpcAEAttributesDialog_Title
		{
			get { return Lookup("OpcAEAttributesDialog_Title"); }
		}

		internal static string OpcAECategoriesDialog_CategoryIdLabel
		{
			get { return Lookup("OpcAECategoriesDialog_CategoryIdLabel"); }
		}

		internal static string OpcAECategoriesDialog_CategoryListLabel
		{
			get { return Lookup("OpcAECategoriesDialog_CategoryListLabel"); }
		}

		internal static string OpcAECategoriesDialog_EventTypesLabel
		{
			get { return Lookup("OpcAECategoriesDialog_EventTypesLabel"); }
		}

		internal static string OpcAECategoriesDialog_LocationLabel
		{
			get { return Lookup("OpcAECategoriesDialog_LocationLabel"); }
		}

		internal static string OpcAECategoriesDialog_NodeInformationLabel
		{
			get { return Lookup("OpcAECategoriesDialog_NodeInformationLabel"); }
		}

		internal static string OpcAECategoriesDialog_ServerClassLabel
		{
			get { return Lookup("OpcAECategoriesDialog_ServerClassLabel"); }
		}

		internal static string OpcAECategoriesDialog_Title
		{
			get { return Lookup("OpcAECategoriesDialog_Title"); }
		}

		internal static string OpcAECategoryConditionDialog_ConditionListLabel
		{
			get { return Lookup("OpcAECategoryConditionDialog_ConditionListLabel"); }
		}

		internal static string OpcAECategoryConditionDialog_EventCategoryLabel
		{
			get { return Lookup("OpcAECategoryConditionDialog_EventCategoryLabel"); }
		}

		internal static string OpcAECategoryConditionDialog_LocationLabel
		{
			get { return Lookup("OpcAECategoryConditionDialog_LocationLabel"); }
		}

		internal static string OpcAECategoryConditionDialog_NodeInformationLabel
		{
			get { return Lookup("OpcAECategoryConditionDialog_NodeInformationLabel"); }
		}

		internal static string OpcAECategoryConditionDialog_ServerClassLabel
		{
			get { return Lookup("OpcAECategoryConditionDialog_ServerClassLabel"); }
		}

		internal static string OpcAECategoryConditionDialog_Title
		{
			get { return Lookup("OpcAECategoryConditionDialog_Title"); }
		}
	}
}
