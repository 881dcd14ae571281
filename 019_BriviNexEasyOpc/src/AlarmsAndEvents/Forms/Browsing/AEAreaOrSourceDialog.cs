using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Drawing;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Displays a dialog box from which the user can select OPC-A&amp;E event areas or sources.
    /// </summary>
    [
    SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase"),
    DesignableAttribute,
    DescriptionAttribute(@"Displays a dialog box from which the user can select OPC-A&E event areas or sources."),
    ComDefaultInterface(typeof(_AEAreaOrSourceDialog)),
    ClassInterface(ClassInterfaceType.None),
    CLSCompliant(true),
    ComVisible(true),
    Guid("2A807383-2668-4CBD-9662-345168250431"),
    SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible"),
    ToolboxBitmap(typeof(AEAreaOrSourceDialog)),
    ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")
    ]
    public class AEAreaOrSourceDialog : SizableCommonDialog, _AEAreaOrSourceDialog
    {
        /// <summary>
        /// Default value for the <see cref="MultiSelect"/> property. The initial value is <b>true</b>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public const bool DefaultMultiSelect = true;

        // Browsing

        [NotNull]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _multiSelect = DefaultMultiSelect;

        [CanBeNull]
        private AENodeElement[] _areaElements;

        [NotNull]
        private AENodeElement[] _nodeElements;

        [CanBeNull]
        private AENodeElement[] _sourceElements;

        private ServerDescriptor _serverDescriptor;

        /// <summary>
        /// Constructor with the default signature.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEAreaOrSourceDialog()
        {
            Construct();
        }

        /// <summary>
        /// Constructor with an additional signature intended to be used by Microsoft Visual Studio.
        /// </summary>
        /// <param name="container">Container object</param>
        [
        SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors"),
        SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"),
        ]
        public AEAreaOrSourceDialog([NotNull] IContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            // This reassigns the form already created by the field initializer, then continues
            // with the same construction as the default constructor. The component is added to the
            // container only after it is fully constructed.
            _browseNodesForm = new BrowseNodesForm();
            Construct();
            container.Add(this);
        }

        [NotNull]
        private static AENodeElement[] DefaultNodeElements
        {
            get { return new AENodeElement[0]; }
        }

        [NotNull]
        private static AENodeDescriptor DefaultNodeDescriptor
        {
            get { return new AENodeDescriptor(); }
        }

        /// <summary>
        /// Determines whether the dialog allows the user to select multiple nodes as output.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [
        CategoryAttribute("Mode"),
        DefaultValueAttribute(DefaultMultiSelect),
        DescriptionAttribute("Determines whether the dialog allows the user to select multiple nodes as output.")
        ]
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        /// <summary>
        /// Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.
        /// </summary>
        [
        InvalidValue(null, typeof(ArgumentNullException)),
        DescriptionAttribute("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID."),
        CategoryAttribute("Inputs"),
        DefaultValueAttribute(typeof(ServerDescriptor), ""),
        SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")
        ]
        public ServerDescriptor ServerDescriptor
        {
            get { return _serverDescriptor; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                _serverDescriptor = value;
            }
        }

        /// <summary>
        /// Contains information gathered about OPC event areas (in OPC event server's area space).
        /// </summary>
        [
        DescriptionAttribute("Contains information gathered about OPC event areas (in OPC event server's area space)."),
        SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays"),
        NotNull,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        CategoryAttribute("Outputs")
        ]
        public AENodeElement[] AreaElements
        {
            // Built lazily from NodeElements on first read and cached until NodeElements is
            // assigned a different array. An empty selection yields an empty array, never null.
            get { return _areaElements ??= CalculateAreaElements().ToArray(); }
        }

        /// <summary>
        /// Contains information necessary to identify an OPC Alarms&amp;Events node (area or source), such as its QualifiedName.
        /// </summary>
        [
        DescriptionAttribute("Contains information necessary to identify an OPC Alarms&Events node (area or source), such as its QualifiedName."),
        CategoryAttribute("Inputs/Outputs"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        InvalidValue(null, typeof(ArgumentNullException)),
        Browsable(false),
        SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_QualifiedName")
        ]
        public AENodeDescriptor NodeDescriptor
        {
            [NotNull]
            get
            {
                // Yields the single descriptor when exactly one is held. Otherwise, both when
                // there are none and when there are several, it yields a fresh empty descriptor,
                // so the getter never returns null.
                return NodeDescriptors.SoloElementOrValue(DefaultNodeDescriptor);
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                // Setting a single descriptor replaces the whole collection with a one-element
                // collection. It does not touch NodeElements or the cached area and source arrays.
                var collection = new Collection<AENodeDescriptor>();
                collection.Add(value);
                NodeDescriptors = collection;
            }
        }

        /// <summary>
        /// Contains information gathered about OPC nodes (areas or sources in OPC event server's area space).
        /// </summary>
        [
        DescriptionAttribute("Contains information gathered about OPC nodes (areas or sources in OPC event server's area space)."),
        SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays"),
        NotNull,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        CategoryAttribute("Outputs"),
        SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")
        ]
        public AENodeElement[] NodeElements
        {
            get
            {
                Debug.Assert(_nodeElements != null);
                return _nodeElements;
            }

            // The setter is private so that the element arrays change only through a completed
            // dialog run or a reset. Assigning the same array instance returns early and keeps the
            // cached area and source arrays, while any other array drops both caches so they are
            // rebuilt from the new elements.
            private set
            {
                // If the value hasn't changed, treat it specially.
                // This is because Visual Studio sometimes calls storing/resetting the same value twice in row.
                if (ReferenceEquals(value, _nodeElements))
                    return;

                _nodeElements = value;

                // Discard (the cached) value, so that it doesn't get out-of-sync
                _areaElements = null;
                _sourceElements = null;
            }
        }

        /// <summary>
        /// Contains information gathered about OPC event sources (in OPC event server's area space).
        /// </summary>
        [
        DescriptionAttribute("Contains information gathered about OPC event sources (in OPC event server's area space)."),
        SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays"),
        NotNull,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        CategoryAttribute("Outputs")
        ]
        public AENodeElement[] SourceElements
        {
            // Same lazy caching as AreaElements, filtering on IsSource instead of IsArea. The two
            // filters run independently, so an element could appear in both arrays or in neither.
            get { return _sourceElements ??= CalculateSourceElements().ToArray(); }
        }

        #region _AEAreaOrSourceDialog Members

        string _AEAreaOrSourceDialog.DisplayString
        {
            get { return ToString(); }
        }

        object[] _AEAreaOrSourceDialog.AreaElements
        {
            // COM clients receive a new object array copy on each read. Changes made to it do not
            // affect the dialog.
            get { return AreaElements.Cast<object>().ToArray(); }
        }

        object[] _AEAreaOrSourceDialog.NodeElements
        {
            get { return NodeElements.Cast<object>().ToArray(); }
        }

        object[] _AEAreaOrSourceDialog.SourceElements
        {
            get { return SourceElements.Cast<object>().ToArray(); }
        }

        #endregion

        /// <summary>
        /// When overridden in a derived class, specifies a common dialog box.
        /// </summary>
        /// <returns>
        ///   <b>true</b>, if the dialog box has completed successfully; otherwise, <b>false</b>.
        /// </returns>
        /// <param name="hwndOwner">Handle to the window that owns the dialog box.</param>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // The licence check runs before any form setup. If the option is missing, it throws
            // and nothing about the form or the outputs changes.
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // When the appearance needs a refresh, Windows picks the position and the default size
            // is scaled by SizeFactor. For example, a factor of 1.5 gives 1072 by 840, after
            // rounding done by Multiply. Otherwise the position and size from the last showing are
            // kept.
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = new Size(715, 560).Multiply(SizeFactor);
            // The minimum size is not scaled, so it stays at 440 by 520 whatever SizeFactor is.
            _browseNodesForm.MinimumSize = new Size(440, 520);

            _browseNodesForm.Browseable = new AENodeBrowseable(easyAEClient1);
            _browseNodesForm.MultiSelect = MultiSelect;
            // Browsing always starts at the root of the server given by ServerDescriptor. The
            // default is ServerDescriptor.Null, so that property must be set for browsing to reach
            // a real server.
            _browseNodesForm.CurrentPath =
                new List<object>
                    {
                        new AENodeBrowseNode(ServerDescriptor, (AENodeDescriptor)AENodeElement.Root),
                    };
            // A minimum level of 1 stops the user from navigating above the server's root node in
            // the path.
            _browseNodesForm.MinimumLevel = 1;
            _browseNodesForm.NodePresentation = new AEAreaOrSourceNodePresentation();
            // Earlier selections are cleared on every run, so the dialog never starts with nodes
            // preselected from NodeDescriptors.
            _browseNodesForm.SelectedNodePaths = Enumerable.Empty<System.Collections.Generic.IEnumerable<object>>();
            _browseNodesForm.BrowsePresentation = new AEAreaOrSourceBrowsePresentation(ServerDescriptor);
            _browseNodesForm.Options = CreateControlOptions();

            // Show the dialog box.
            if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
            {
                return false;
            }

            // Obtain the output.
            var nodeElementList = new System.Collections.Generic.List<AENodeElement>();
            // Each selected path runs from the root down to the chosen node. NonNullLast takes its
            // final non-null entry, which must be an AENodeBrowseNode because the browseable and
            // the starting path are built from AE node types. Output order follows the order of
            // SelectedNodePaths.
            foreach (var path in _browseNodesForm.SelectedNodePaths)
            {
                AENodeElement nodeElement = ((AENodeBrowseNode)path.NonNullLast()).NodeElement;
                nodeElementList.Add(nodeElement);
            }
            // NodeElements must be assigned before NodeDescriptors is rebuilt, because the
            // descriptors are projected from the new NodeElements. The assignment also clears the
            // cached area and source arrays.
            NodeElements = nodeElementList.ToArray();

            NodeDescriptors = new Collection<AENodeDescriptor>(NodeElements.Select(nodeElement => new AENodeDescriptor(nodeElement)).ToList());

            return true;
        }

        /// <summary>
        /// Determines whether a <see cref="AreaElements" /> property value should be persisted.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the property value needs to be persisted; otherwise, <b>false</b>.
        /// </returns>
        protected bool ShouldSerializeAreaElements()
        {
            // Persist only when at least one selected element is an area. Reading AreaElements
            // here may fill its cache.
            return !(AreaElements.Length == 0);
        }

        /// <summary>
        /// Resets a <see cref="NodeDescriptor" /> property value to its default value.
        /// </summary>
        protected void ResetNodeDescriptor()
        {
            // Resets NodeDescriptors to a single empty descriptor, which is not the same as an
            // empty collection.
            NodeDescriptor = DefaultNodeDescriptor;
        }

        /// <summary>
        /// Determines whether a <see cref="NodeDescriptor" /> property value should be persisted.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the property value needs to be persisted; otherwise, <b>false</b>.
        /// </returns>
        protected bool ShouldSerializeNodeDescriptor()
        {
            // The inequality operator of the base NodeDescriptor type decides the comparison rather than reference identity.
            return (NodeDescriptor != DefaultNodeDescriptor);
        }

        /// <summary>
        /// Resets a <see cref="NodeElements" /> property value to its default value.
        /// </summary>
        protected void ResetNodeElements()
        {
            // DefaultNodeElements builds a new empty array on each read, so this assignment always
            // replaces the current array and clears both caches.
            NodeElements = DefaultNodeElements;
        }

        /// <summary>
        /// Determines whether a <see cref="NodeElements" /> property value should be persisted.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the property value needs to be persisted; otherwise, <b>false</b>.
        /// </returns>
        protected bool ShouldSerializeNodeElements()
        {
            return (NodeElements != DefaultNodeElements);
        }

        /// <summary>
        /// Determines whether a <see cref="SourceElements" /> property value should be persisted.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the property value needs to be persisted; otherwise, <b>false</b>.
        /// </returns>
        protected bool ShouldSerializeSourceElements()
        {
            // Persist only when at least one selected element is a source.
            return !(SourceElements.Length == 0);
        }

        [
        NotNull,
        CategoryAttribute("Inputs/Outputs"),
        SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly"),
        RefreshProperties(RefreshProperties.All)
        ]
        internal Collection<AENodeDescriptor> NodeDescriptors { get; set; }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool Filtering
        {
            // Always true, so both the branch and leaf filters are always shown.
            get { return true; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private ServerFamilies ServerFamilies
        {
            get { return ServerFamilies.OpcAE; }
        }

        [NotNull]
        private IEnumerable<AENodeElement> CalculateAreaElements()
        {
            return NodeElements.Where(nodeElement => nodeElement.IsArea);
        }

        [NotNull]
        private IEnumerable<AENodeElement> CalculateSourceElements()
        {
            return NodeElements.Where(nodeElement => nodeElement.IsSource);
        }

        /// <summary>
        /// Resets the dialog's inputs and outputs to their default values.
        /// </summary>
        public override void Reset()
        {
            ResetArguments();
        }

        // Construction

        private void Construct()
        {
            // InitializeComponent must run before ResetArguments, because it creates the client
            // that RunDialog later wraps in the browseable.
            InitializeComponent();
            ResetArguments();
        }

        [NotNull]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            var result = new BrowseNodesControlOptions();

            result.ShowFormInformationBox = true;
            result.ShowListWithLeaves = true;
            result.ShowListWithBranches = true;
            result.ShowTreeWithBranches = true;
            // The tree shows branches only, while the list shows both branches and leaves. Leaves
            // are chosen from the list.
            result.ShowTreeWithLeaves = false;
            // The selected-nodes list is shown only in multi-select mode, where the user builds up
            // more than one pick.
            result.ShowSelectedNodesList = MultiSelect;
            result.ShowBranchesFilter = Filtering;
            result.ShowLeavesFilter = Filtering;
            result.ShowImagesInNodesList = true;
            result.ShowImagesInNodesTree = true;
            result.ShowImagesInSelectedNodesList = true;
            result.ShowNodeInformationBox = true;
            result.ShowStatusInformation = true;

            result.ListAllowAllViews = true;
            result.SelectedListAllowAllViews = true;
            result.ListHeaderStyle = ColumnHeaderStyle.None;
            result.SelectedHeaderStyle = ColumnHeaderStyle.None;
            result.UpdateNodeInformationFromNodesTree = true;
            result.UpdateNodeInformationFromNodesList = true;
            result.UpdateNodeInformationFromSelectedList = true;
            result.ShowNodePathInToolTip = true;
            result.SelectedListBoxOnRight = false;

            result.ToolBarLocation = BrowseNodesToolBarLocation.Top;
            result.BranchesFilterLocation = BrowseNodesFilterLocation.Below;
            result.LeavesFilterLocation = BrowseNodesFilterLocation.Below;

            // Negative widths are passed as they stand. Together, the tree and list values add up
            // to 100.
            result.TreeBoxWidth = -60;
            result.ListBoxWidth = -40;

            result.TreeBoxMinimumWidth = 70;
            result.ListBoxMinimumWidth = 50;
            result.SelectedListBoxMinimumHeight = 96;
            result.BranchesFilterGridHeight = 18;
            result.LeavesFilterGridHeight = 18;
            result.ToolBarVerticalHeight = 56;
            result.FormInformationBoxHeight = 29;
            result.NodeInformationBoxHeight = 29;

            return result;
        }

        private void ResetArguments()
        {
            // The Null descriptor is assigned rather than null, because the ServerDescriptor
            // setter throws on null.
            ServerDescriptor = ServerDescriptor.Null;
            NodeDescriptors = new Collection<AENodeDescriptor>();
            ResetNodeElements();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the dialog and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources; false
        /// to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the container also disposes the EasyAEClient registered with it in
                // InitializeComponent.
                components?.Dispose();
                _browseNodesForm.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.easyAEClient1 = new EasyAEClient(this.components);
        }

        [CanBeNull]
        private IContainer components;

        [NotNull]
        private EasyAEClient easyAEClient1;

        #endregion

        #region _AEAreaOrSourceDialog methods

        System.Type _AEAreaOrSourceDialog.GetType()
        {
            return GetType();
        }

        object _AEAreaOrSourceDialog.Tag
        {
            get { return this.Tag; }
            set { Tag = value; }
        }

        DialogResult _AEAreaOrSourceDialog.ShowDialog(IWin32Window ownerHwnd)
        {
            return ShowDialog(ownerHwnd);
        }

        string _AEAreaOrSourceDialog.SizeFactorName
        {
            get
            {
                return base.SizeFactorName;
            }

            set
            {
                base.SizeFactorName = value;
            }
        }
        #endregion
    }
}
