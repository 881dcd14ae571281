#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Drawing;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.EasyOpc.AlarmsAndEvents.Forms;
using BriviNex.EasyOpc.Forms.Browsing;

// ReSharper disable CheckNamespace
namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
// ReSharper restore CheckNamespace
{

/// <summary>
/// Displays a dialog box from which the user can select OPC-A&amp;E event categories.
/// </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
[ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ComDefaultInterface(typeof(_AECategoryDialog))]
[Description("Displays a dialog box from which the user can select OPC-A&amp;E event categories.")]
[Guid("B1C4D316-08D7-4CC0-88CC-979AE1455736")]
[CLSCompliant(true)]
#if CODE_ANALYSIS
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[BriviNex.BaseLib.Annotations.Designable]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
#endif
[ToolboxBitmap(typeof(AECategoryDialog))]
public class AECategoryDialog: SizableCommonDialog, _AECategoryDialog
{
    #region Default values
    public const Int64 DefaultCategoryId = 0;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public const bool DefaultMultiSelect = true;

    [NotNull]
    public static AEEventType DefaultEventTypes
    {
        get { return new AEEventType(AEEventTypes.All); }
    }

    [NotNull]
    static AECategoryElementCollection DefaultCategoryElements
    {
        get { return new AECategoryElementCollection(); }
    }
    #endregion

    #region Fields
    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    AECategoryElementCollection _categoryElements;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    bool _multiSelect = true;
    [NotNull]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    Collection<Int64> _categoryIds;
    [CanBeNull]
    IContainer components;
    [NotNull]
    EasyAEClient easyAEClient1;
    ServerDescriptor serverDescriptor;
    AEEventType _eventTypes;
    [NotNull]
    readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();
    #endregion

    #region Construction and Destruction
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public AECategoryDialog()
    {
        Construct();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public AECategoryDialog([NotNull] IContainer container)
    {
        if (container == null)
            throw new ArgumentNullException("container");
        Contract.EndContractBlock();

        _multiSelect = DefaultMultiSelect;
        _browseNodesForm = new BrowseNodesForm();
        Construct();
        container.Add(this);
    }
    #endregion

    #region Public Methods and Properties

    #region Common

    public override void Reset()
    {
        ResetArguments();
    }
    #endregion

    #region Dialog

    /// <summary>
    /// Determines whether the dialog allows the user to select multiple nodes as output.
    /// </summary>
    [Category("Mode")]
    [Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
    [DefaultValue(DefaultMultiSelect)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
    public bool MultiSelect
    {
        get { return _multiSelect; }
        set { _multiSelect = value; }
    }
    #endregion

    #region Inputs

    /// <summary>
    /// Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.
    /// </summary>
    [Category("Inputs")]
    [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
    [DefaultValue(typeof(ServerDescriptor), "")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
        MessageId="CheckSpelling_ProgID")]
    public ServerDescriptor ServerDescriptor
    {
        get { return serverDescriptor; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            serverDescriptor = value;
        }
    }

    /// <summary>
    /// Type of event, or multiple event types combined.
    /// </summary>
    [Category("Inputs")]
    [Description("Type of event, or multiple event types combined.")]
    [DefaultValue(typeof(AEEventType), "All")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public AEEventType EventTypes
    {
        get { return _eventTypes; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            _eventTypes = value;
        }
    }
    #endregion

    #region Inputs/Outputs

    /// <summary>
    /// Event category ID.
    /// </summary>
    [Category("Inputs/Outputs")]
    [Description("Event category ID.")]
    [DefaultValue(DefaultCategoryId)]
    [RefreshProperties(RefreshProperties.All)]
    [Editor("BriviNex.EasyOpc.Design.AlarmsAndEvents.AECategoryEditor, " +
        "BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
        typeof(System.Drawing.Design.UITypeEditor))]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(4294967296, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(long.MaxValue, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-9223372036854775808, typeof(ArgumentOutOfRangeException))]
    [ValidValue(0L)]
    [ValidValue(1L)]
    [ValidValue(1000L)]
    [ValidValue(99999999L)]
    [ValidValue(4294967294L)]
    [ValidValue(4294967295L)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
    public Int64 CategoryId
    {
        get { return CategoryIds.SoloElementOrValue(DefaultCategoryId); }
        set
        {
            Contract.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidCategoryId(value));

            CategoryIds = new Collection<Int64>();
            if (value != 0)
                CategoryIds.Add(value);
        }
    }

    /// <summary>
    /// A collection of event category Ids.
    /// </summary>
    [Category("Inputs/Outputs")]
    [Description("A collection of event category Ids.")]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [RefreshProperties(RefreshProperties.All)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    public Collection<Int64> CategoryIds
    {
        get { return _categoryIds; }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            _categoryIds = value;
        }
    }

    #endregion

    #region Outputs

    /// <summary>
    /// A collection of event category elements.
    /// </summary>
    [Category("Outputs")]
    [Description("A collection of event category elements.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [RefreshProperties(RefreshProperties.All)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
    public AECategoryElementCollection CategoryElements
    {
        get { return _categoryElements; }
        private set { _categoryElements = value; }
    }

    /// <summary>
    /// Contains information gathered about an OPC event category.
    /// </summary>
    [Category("Outputs")]
    [Description("Contains information gathered about an OPC event category.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(null)]
    public AECategoryElement CategoryElement
    {
        get { return CategoryElements.SoloElementOrDefault(); }
    }
    #endregion

    #endregion

    #region _AECategoryDialog Members

    string _AECategoryDialog.DisplayString
    {
        get { return ToString(); }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    Int32Collection _AECategoryDialog.CategoryIds
    {
        get
        {
            return
                new Int32Collection(
                    CategoryIds.Select(item => (int) item).ToList());
        }
        set
        {
            if (value == null)
                throw new ArgumentNullException("value");
            Contract.EndContractBlock();

            CategoryIds =
                new Collection<Int64>(
                    value.Select(item => (Int64) (uint) item).ToList());
        }
    }

    int _AECategoryDialog.CategoryId
    {
        get { return (int) CategoryId; }
        set { CategoryId = (uint) value; }
    }

    #endregion

    #region Common

    protected void ResetCategoryIds()
    {
        CategoryIds = new Collection<Int64>();
    }

    protected override bool RunDialog(IntPtr hwndOwner)
    {
        // Check the license
        EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

        _browseNodesForm.StartPosition = 
            AppearanceNeedsRefresh
                ? FormStartPosition.WindowsDefaultLocation
                : FormStartPosition.Manual;
        if (AppearanceNeedsRefresh)
            _browseNodesForm.Size = new Size(465, 435).Multiply(SizeFactor);
        _browseNodesForm.MinimumSize = new Size(335, 340);
        _browseNodesForm.MultiSelect = MultiSelect;
        _browseNodesForm.Browseable =
            new AECategoryBrowseable(easyAEClient1, EventTypes)
                .TypeMatch(
                    new HashSet<Type>
                    {
                         typeof(ServerBrowseNode),
                    });
        _browseNodesForm.MinimumLevel = 1;
        _browseNodesForm.NodePresentation =
                new CompositeNodePresentation
                {
                    new ServerNodePresentation(),
                    new AECategoryNodePresentation(),
        };
        _browseNodesForm.SelectedNodePaths =
            CategoryIds.Select(
                categoryId => MakeNodePath(categoryId, forFocus: false));
        _browseNodesForm.CurrentPath =
            MakeNodePath(CategoryId, forFocus: true);
        _browseNodesForm.BrowsePresentation =
            new AECategoryBrowsePresentation(ServerDescriptor, EventTypes);
        _browseNodesForm.Options = CreateControlOptions();

        var dialogResult = _browseNodesForm.ShowDialog(hwndOwner);

        if (dialogResult != DialogResult.OK)
            return false;

        CategoryElements = new AECategoryElementCollection();
        CategoryIds = new Collection<Int64>();
        foreach (var selectedNodePath in _browseNodesForm.SelectedNodePaths)
        {
            var nodeInformation =
                (AECategoryBrowseNode) selectedNodePath.NonNullLast();
            var CategoryElement = nodeInformation.CategoryElement;
            CategoryElements.Add(CategoryElement);
            CategoryIds.Add(nodeInformation.CategoryId);
        }

        return true;
    }

    protected void ResetCategoryElements()
    {
        CategoryElements = DefaultCategoryElements;
    }

    protected bool ShouldSerializeCategoryElements()
    {
        return CategoryElements != DefaultCategoryElements;
    }

    protected bool ShouldSerializeCategoryIds()
    {
        return CategoryIds.Count != 0;
    }

    #endregion

    #region Implementation

#if CODE_ANALYSIS
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
#endif
    ServerFamilies ServerFamilies
    {
        get { return ServerFamilies.AlarmsAndEvents; }
    }

    void Construct()
    {
        InitializeComponent();
        ResetArguments();
    }

    [NotNull]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    BrowseNodesControlOptions CreateControlOptions()
    {
        var result = new BrowseNodesControlOptions();
        result.ShowBackwardButton = false;
        result.ShowForwardButton = false;
        result.ShowFormInformationBox = true;
        result.ShowListWithLeaves = true;
        result.ShowUpButton = false;
        result.ListAllowViewDetails = true;
        result.ShowImagesInNodesList = true;
        result.ShowImagesInNodesTree = false;
        result.ShowImagesInSelectedNodesList = false;
        result.ShowNodeInformationLabel = true;
        result.ShowNodeInformationBox = true;
        result.ToolBarLocation = BrowseNodesToolBarLocation.Right;
        result.ShowStatusInformation = true;
        result.ToolBarVerticalHeight = 33;
        result.FormInformationBoxHeight = 42;
        result.NodeInformationBoxHeight = 42;
        return result;
    }

    [NotNull]
    IEnumerable<object> MakeNodePath(Int64 categoryId, bool forFocus = false)
    {
        // This method can be used for both managed or COM-compatible AECategoryDialog, hence,
        // for a more general 64-bit category ID.

        var result = new List<object>();
        result.Add(new ServerBrowseNode(ServerDescriptor));
        if (!forFocus || categoryId != 0)
            result.Add(new AECategoryBrowseNode(ServerDescriptor, categoryId));
        return result;
    }

    void ResetArguments()
    {
        ServerDescriptor = BriviNex.EasyOpc.ServerDescriptor.Null;
        EventTypes = DefaultEventTypes;
        ResetCategoryIds();
        ResetCategoryElements();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        if (disposing)
            _browseNodesForm.Dispose();
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        easyAEClient1 = new EasyAEClient(components);
    }
    #endregion

    #region _AECategoryDialog Members Above and Beyond

    Type _AECategoryDialog.GetType()
    {
        return base.GetType();
    }

    object _AECategoryDialog.Tag
    {
        get { return Tag; }
        set { Tag = value; }
    }

    DialogResult _AECategoryDialog.ShowDialog(IWin32Window owner)
    {
        return ShowDialog(owner);
    }

    string _AECategoryDialog.SizeFactorName
    {
        get { return SizeFactorName; }
        set { SizeFactorName = value; }
    }
    #endregion
}

}
