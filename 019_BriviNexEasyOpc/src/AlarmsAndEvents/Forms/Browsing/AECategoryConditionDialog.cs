using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Drawing;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.EasyOpc.Forms.Browsing;
using Container = System.ComponentModel.Container;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    #if EASYOPC_EMBEDDED_INTERFACE_COPY // out of the build: the public _AECategoryConditionDialog in _AECategoryConditionDialog.cs is built
    #region Interface _AECategoryConditionDialog
    /// <summary>
    /// COM-visible interface for a component displaying a common dialog box that allows the user to select
    /// an OPC-A&amp;E category available on a specified event condition.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    [ComVisible(true)]
    internal interface _AECategoryConditionDialog
    {
        // # Special properties and methods related to object model

        new Type GetType();

        object Tag { get; set; }

        DialogResult ShowDialog(IWin32Window owner);

        string SizeFactorName { get; set; }

        // # Properties

        [DispId(13)]
        string DisplayString { get; }

        [DispId(14)]
        int CategoryId { get; set; }

        [DispId(15)]
        string ConditionName { get; set; }
    }
    #endregion // Interface _AECategoryConditionDialog
#endif


    #region Class AECategoryConditionDialog
    /// <summary>
    /// Component displaying a common dialog box that allows the user to select
    /// an OPC-A&amp;E category available on a specified event condition.
    /// </summary>
    /// <remarks>
    /// <para><b>Example</b></para>
    /// <para>The following example shows how to display <see cref="AECategoryConditionDialog" /> and how to get the information
    /// from it if the user confirmed the selection:</para>
    /// <code language="cs" source="..\..\..\BriviNex.EasyOpcDemos\CS\Forms\AlarmsAndEvents\Browsing\AECategoryConditionDialogDemo.cs" region="Subchapter" />
    /// <para>Note that applications can non-interactively make the dialog accept, bypassing the user interface completely.
    /// See the overview of this library for details.</para>
    /// </remarks>
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Description("Displays a dialog box from which the user can select OPC-A&amp;E category available on a specified e" +
        "vent condition.")]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [Guid("AF092523-2775-4EC6-A912-4B047711E11D")]
    [ComDefaultInterface(typeof(_AECategoryConditionDialog))]
    [ToolboxBitmap(typeof(AECategoryConditionDialog))]
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    public class AECategoryConditionDialog : SizableCommonDialog, _AECategoryConditionDialog
    {
        #region Constants

        /// <summary>
        /// Default value of <see cref="CategoryId" />.
        /// </summary>
        public const long DefaultCategoryId = 0;

        /// <summary>
        /// Default value of <see cref="ConditionName" />.
        /// </summary>
        public const string DefaultConditionName = "";

        #endregion // Constants

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AECategoryConditionDialog()
        {
            Construct();
        }

        /// <summary>
        /// Constructor allowing a specification of the container into which this component should be placed.
        /// </summary>
        /// <param name="container">
        /// A <see cref="IContainer" /> into which this component should be placed.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="container" /> is a <see langword="null" />.</para>
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AECategoryConditionDialog([NotNull] IContainer container)
        {
            Contract.Requires<ArgumentNullException>(container != null, nameof(container));

            // This field already has an initializer. The extra assignment here replaces that
            // instance before Construct runs, so both constructors end up with a fresh form.
            _browseNodesForm = new BrowseNodesForm();
            Construct();
            // The component joins the container only after Construct has succeeded, so a failed
            // initialization never leaves a half-built component registered.
            container.Add(this);
        }

        #endregion // Constructors

        #region Design-Time Properties

        /// <summary>
        /// Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.
        /// </summary>
        [DefaultValue(typeof(ServerDescriptor), "")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Category("Inputs")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard",
            MessageId = "CheckSpelling_ProgID")]
        [Description("Contains information necessary to identify and connect to an OPC server, such as the serv" +
            "er's ProgID.")]
        public ServerDescriptor ServerDescriptor
        {
            get
            {
                return _serverDescriptor;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));

                _serverDescriptor = value;
            }
        }

        /// <summary>
        /// Event category ID.
        /// </summary>
        [DefaultValue(DefaultCategoryId)]
        [InvalidValue(long.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [InvalidValue(4294967296, typeof(ArgumentOutOfRangeException))]
        [ValidValue(4294967294L)]
        [ValidValue(4294967295L)]
        [InvalidValue(long.MaxValue, typeof(ArgumentOutOfRangeException))]
        [Category("Inputs")]
        [Editor(
            @"BriviNex.EasyOpc.Design.AlarmsAndEvents.AECategoryEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(UITypeEditor))]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [Description("Event category ID.")]
        public long CategoryId
        {
            get
            {
                return _categoryId;
            }
            set
            {
                // The valid range is checked by AEUtilities. The attributes above list 0 to
                // 4294967295 as accepted and negative values or 4294967296 and above as rejected.
                Contract.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidCategoryId(value), nameof(value));

                _categoryId = value;
            }
        }

        /// <summary>
        /// Event condition name.
        /// </summary>
        [NotNull]
        [DefaultValue(DefaultConditionName)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Category("Inputs/Outputs")]
        [Editor(
            @"BriviNex.EasyOpc.Design.AlarmsAndEvents.AEConditionEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(UITypeEditor))]
        [Description("Event condition name.")]
        public string ConditionName
        {
            get
            {
                return _conditionName;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));

                _conditionName = value;
            }
        }

        #endregion // Design-Time Properties

        #region Run-Time Properties

        /// <summary>
        /// Contains information gathered about an OPC event condition.
        /// </summary>
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Outputs")]
        [Description("Contains information gathered about an OPC event condition.")]
        public AEConditionElement ConditionElement { get; private set; }

        #endregion // Run-Time Properties

        #region Methods

        /// <summary>
        /// Resets the dialog to default settings.
        /// </summary>
        public override void Reset()
        {
            ResetArguments();
        }

        #endregion // Methods

        #region _AECategoryConditionDialog

        string _AECategoryConditionDialog.DisplayString
        {
            get { return ToString(); }
        }

        int _AECategoryConditionDialog.CategoryId
        {
            // The long property holds values up to 4294967295, which do not fit in int. Values
            // above int.MaxValue come back negative through this cast. For example, 4294967295
            // reads as -1.
            get { return (int) CategoryId; }
            // The reverse mapping goes through uint, so a COM caller's -1 becomes 4294967295. A
            // value that round-trips through the getter is therefore restored exactly.
            set { CategoryId = (uint) value; }
        }

        string _AECategoryConditionDialog.ConditionName
        {
            get { return ConditionName; }
            // COM callers may pass null. It is mapped to the empty name rather than raising the
            // ArgumentNullException that the public setter enforces.
            set { ConditionName = value ?? DefaultConditionName; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Displays an OPC-A&amp;E category and event condition selection dialog.
        /// </summary>
        /// <param name="hwndOwner">
        /// Window handle of the owner window.
        /// </param>
        /// <returns>
        /// <see langword="true" /> if the user selected the OK button; otherwise, <see langword="false" />.
        /// </returns>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // Check license
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // AppearanceNeedsRefresh decides both the start position and whether the size is
            // recomputed. When it is false, the form keeps its previous manual position and size,
            // so a reopened dialog reappears where the user left it.
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = new Size(465, 420).Multiply(SizeFactor);
            _browseNodesForm.MinimumSize = new Size(335, 315);
            // The browseable is restricted to condition nodes as the type to match, together with
            // MinimumLevel 1 and single selection. Only nodes below a category can become the
            // result, and the cast after OK expects exactly one condition node at the end of its
            // path.
            _browseNodesForm.Browseable = new AECategoryConditionBrowseable(easyAEClient1).TypeMatch(
                new HashSet<Type> {typeof(AEConditionBrowseNode)});
            _browseNodesForm.MultiSelect = false;
            _browseNodesForm.MinimumLevel = 1;
            _browseNodesForm.NodePresentation = new CompositeNodePresentation()
            {
                new AECategoryNodePresentation(),
                new AEConditionNodePresentation()
            };
            // An empty ConditionName yields no preselected path, because ConditionNames is empty
            // in that case. A non-empty name preselects the path category → condition.
            _browseNodesForm.SelectedNodePaths = ConditionNames.Select(conditionName => MakeNodePath(conditionName));
            // Focus uses forFocus = true. With an empty name, the path stops at the category node
            // and does not point at a condition named "".
            _browseNodesForm.CurrentPath = MakeNodePath(ConditionName, true);
            // The presentation is bound to the current server descriptor and category ID. Both
            // must be set before the dialog runs, since the node paths above are built from the
            // same values.
            _browseNodesForm.BrowsePresentation = new AECategoryConditionBrowsePresentation(easyAEClient1, _serverDescriptor,
                CategoryId);
            _browseNodesForm.Options = CreateControlOptions();

            if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
                return false;

            // This relies on the form returning exactly one selected path whose last node is a
            // condition. NonNullSingle and NonNullLast are expected to reject any other shape, and
            // the cast fails if the last node is a category.
            var conditionBrowseNode =
                (AEConditionBrowseNode) _browseNodesForm.SelectedNodePaths.NonNullSingle().NonNullLast();
            // The outputs are only written on OK. On cancel, ConditionElement and ConditionName
            // keep their previous values.
            ConditionElement = conditionBrowseNode.ConditionElement;
            ConditionName = conditionBrowseNode.Name;
            return true;
        }

        #endregion // Overrides

        #region Private Properties

        [NotNull]
        private Collection<string> ConditionNames
        {
            get
            {
                // This yields at most one name, matching the single-selection mode of the form.
                if (!ConditionName.IsEmpty())
                    return new Collection<string> {ConditionName};
                return new Collection<string>();
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ServerFamilies ServerFamilies
        {
            get { return ServerFamilies.AlarmsAndEvents; }
        }

        #endregion // Private Properties

        #region Private Methods

        private void Construct()
        {
            InitializeComponent();

            // Reset must follow InitializeComponent. It goes through the validating setters, so
            // every field starts at a valid default, and ConditionName starts as the non-null "".
            ResetArguments();
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            BrowseNodesControlOptions controlOptions = new BrowseNodesControlOptions()
            {
                ShowBackwardButton = false,
                ShowForwardButton = false,
                ShowFormInformationBox = true,
                ShowListWithLeaves = true,
                ShowUpButton = false,
                ListAllowViewDetails = true,
                ShowImagesInNodesList = true,
                ShowImagesInNodesTree = false,
                ShowImagesInSelectedNodesList = false,
                ShowNodeInformationLabel = true,
                ShowNodeInformationBox = true,
                ToolBarLocation = BrowseNodesToolBarLocation.Top,
                ShowStatusInformation = true,
                ToolBarVerticalHeight = 33,
                FormInformationBoxHeight = 42,
                NodeInformationBoxHeight = 16
            };

            return controlOptions;
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        private IEnumerable<object> MakeNodePath([NotNull] string conditionName, bool forFocus = false)
        {
            // Every path starts with the category node for the current server and category. The
            // condition node, when added, shares the same server and category, so paths match the
            // nodes produced by the browse presentation.
            var nodePath = new List<object> {new AECategoryBrowseNode(_serverDescriptor, CategoryId)};

            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if ((!forFocus) || (conditionName != ""))
                nodePath.Add(new AEConditionBrowseNode(_serverDescriptor, CategoryId, conditionName));

            return nodePath;
        }

        private void ResetArguments()
        {
            // ServerDescriptor.Null is used instead of null because the setter rejects null.
            ServerDescriptor = ServerDescriptor.Null;
            CategoryId = DefaultCategoryId;
            ConditionName = DefaultConditionName;
            // The output is cleared so that a reset dialog reports no previous selection.
            ConditionElement = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent and owns easyAEClient1. Disposing
                // the container also disposes the client.
                if (components != null)
                    components.Dispose();
                _browseNodesForm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            easyAEClient1 = new EasyAEClient(components);
        }

        #endregion // Private Methods

        #region Object model

        Type _AECategoryConditionDialog.GetType()
        {
            return GetType();
        }

        object _AECategoryConditionDialog.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }

        DialogResult _AECategoryConditionDialog.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        string _AECategoryConditionDialog.SizeFactorName
        {
            get { return SizeFactorName; }
            set { SizeFactorName = value; }
        }

        #endregion // Object model

        #region Private Fields

        [NotNull]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        /// <summary>
        /// Value of <see cref="CategoryId" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _categoryId;

        /// <summary>
        /// Value of <see cref="ConditionName" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _conditionName;

        /// <summary>
        /// Value of <see cref="ServerDescriptor" />.
        /// </summary>
        private ServerDescriptor _serverDescriptor;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        [CanBeNull]
        private IContainer components;

        /// <summary>
        /// Client used for browsing the event categories and conditions.
        /// </summary>
        [NotNull]
        private EasyAEClient easyAEClient1;

        #endregion // Private Fields
    }
    #endregion // AECategoryConditionDialog
}
