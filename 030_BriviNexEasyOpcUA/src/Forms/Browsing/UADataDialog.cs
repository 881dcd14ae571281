/*
 * A reusable dialog component lets the user pick an OPC-UA data variable or property and reports
 * back the chosen endpoints, nodes and node elements. Callers set the mode flags and the endpoint
 * and node descriptor arrays, then call ShowDialog. RunDialog turns those inputs into a start path
 * and pre-selected paths, configures the shared BrowseNodesForm, and shows it. On OK it rebuilds
 * the three parallel output arrays from the selection. When UserPickEndpoint is set, the browse
 * tree starts at network hosts and endpoints before the server's address space. Otherwise it
 * starts directly at StartNodeDescriptor on the given endpoint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Composition;
using BriviNex.BaseLib.Drawing;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Extensions;

using BriviNex.EasyOpc.UA.Forms.Browsing;

using Contract = System.Diagnostics.Contracts.Contract;

#pragma warning disable 1591

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Implementation of a dialog box from which the user can select an OPC-UA data node (a Data Variable or a Property).
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    [ComDefaultInterface(typeof(_UADataDialog))]
    [Guid("F444999E-AF8E-4EA8-A425-786B468B1380")]
    [ComVisible(true)]
    [ToolboxBitmap(typeof(UADataDialog))]
    [Description("Displays a dialog box from which the user can select an OPC-UA data node (a Data Variable or a Property).")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.FormsToolboxItem, BriviNex.EasyOpcUAToolbox, " +
        AssemblyVersion.PublicKey)]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible",
        Justification = "UADataDialog and SizableCommonDialog have the same visibility.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Designable(DesignableProvider.EasyOpcUAVisualStudioPackageName)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase",
        Justification = "The OPC .NET API applications may insert a component to be initialized at this point.")]
    [Serializable]
    public class UADataDialog: SizableCommonDialog, _UADataDialog, ISupportInitialize
    {
        #region Public constants

        /// <summary>
        /// Each Default* constant is applied by Construct and also names the designer default, so
        /// the two must agree.
        /// </summary>
        public const bool DefaultManualNodes = true;
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "multi")]
        public const bool DefaultMultiSelect = false;
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        public const bool DefaultUserPickEndpoint = false;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataDialog"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            MessageId = "_browseNodesForm", Justification = "It is disposed automatically thanks to the form hierarchy " +
            "parent/child relation.")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "Intentional call.")]
        public UADataDialog()
        {
            // The parameterless path relies on the field initializer for _browseNodesForm;
            // Construct then builds the client and applies defaults.
            Construct();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UADataDialog"/> class with an <see cref="IContainer"/> to which it adds itself.
        /// </summary>
        /// <param name="container"><see cref="IContainer"/> to which the component will automatically add itself.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "Intentional call.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UADataDialog([NotNull] IContainer container)
        {
            Contract.Requires<ArgumentNullException>(container != null);

            _browseNodesForm = new BrowseNodesForm();
            // Construct runs before container.Add, so the component is fully initialized by the
            // time the container sees it.
            Construct();
            container.Add(this);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Determines whether the user will be allowed to add computers and OPC servers manually.
        /// </summary>
        [DefaultValue(DefaultManualNodes)]
        [Category("Mode")]
        [Description("Determines whether the user will be allowed to add computers and OPC servers manually.")]
        public bool ManualNodes { get; set; }

        /// <summary>
        /// Determines whether the dialog allows the user to select multiple nodes as output.
        /// </summary>
        /// <value>
        /// <c>true</c> if the user can select multiple items from the list (output),
        /// <c>false</c> if the dialog only allows selecting one item.
        /// </value>
        [DefaultValue(DefaultMultiSelect)]
        [Category("Mode")]
        [Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        public bool MultiSelect
        {
            // This backing field is only read when a dialog run starts, so changing it between
            // runs takes effect on the next ShowDialog.
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        /// <summary>
        /// Determines whether the user will be also picking the OPC-UA server endpoint.
        /// </summary>
        [DefaultValue(DefaultUserPickEndpoint)]
        [Category("Mode")]
        [Description("Determines whether the user will be also picking the OPC-UA server endpoint.")]
        public bool UserPickEndpoint { get; set; }

        /// <summary>
        /// Contains data defining a connection to the OPC-UA Server (mainly, its URL string).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Inputs/Outputs")]
        [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
        [RefreshProperties(RefreshProperties.All)]
        [CanBeNull]
        public UAEndpointDescriptor EndpointDescriptor
        {
            // This reads the array through SoloElementOrDefault, so the single and array forms
            // share one backing field and stay in step.
            [Pure]
            get { return EndpointDescriptors.SoloElementOrDefault(); }
            set
            {
                // A null value clears the selection to an empty array; any other value replaces
                // the array with a one-element array, e.g. setting D gives EndpointDescriptors = {
                // D }.
                EndpointDescriptors = value == null
                    ? new UAEndpointDescriptor[0]
                    : new[] { value };
            }
        }

        /// <summary>
        /// Array of endpoint descriptor objects.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Inputs/Outputs (MultiSelect)")]
        [Description("Array of endpoint descriptor objects.")]
        [RefreshProperties(RefreshProperties.All)]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAEndpointDescriptor[] EndpointDescriptors
        {
            [Pure]
            get { return _endpointDescriptors; }
            // The array is stored as given, not copied, so later changes to the caller's array are
            // seen by the dialog.
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                // Every element must be non-null; RunDialog and CreateStartNodePath read elements
                // without null checks.
                Contract.Requires<ArgumentException>((value == null) || Contract.ForAll(value, descriptor => descriptor != null),
                    "At least one UAEndpointDescriptor is a null reference.");

                _endpointDescriptors = value;
            }
        }

        /// <summary>
        /// Contains information necessary to identify an OPC-UA node, such as its Node Id.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Inputs/Outputs")]
        [Description("Contains information necessary to identify an OPC-UA node, such as its Node Id.")]
        [RefreshProperties(RefreshProperties.All)]
        [CanBeNull]
        public UANodeDescriptor NodeDescriptor
        {
            // This is the single-value view of NodeDescriptors, read through SoloElementOrDefault
            // on the shared array.
            [Pure]
            get { return NodeDescriptors.SoloElementOrDefault(); }
            set
            {
                // As with EndpointDescriptor, null becomes an empty array and a value becomes a
                // one-element array.
                NodeDescriptors = value == null
                    ? new UANodeDescriptor[0]
                    : new[] { value };
            }
        }

        /// <summary>
        /// Array of node descriptor objects.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Inputs/Outputs (MultiSelect)")]
        [Description("Array of node descriptor objects.")]
        [RefreshProperties(RefreshProperties.All)]
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UANodeDescriptor[] NodeDescriptors
        {
            [Pure]
            get
            {
                return _nodeDescriptors;
            }
            // In endpoint-picking mode, RunDialog requires this array to have the same length as
            // EndpointDescriptors, because element i is paired with endpoint i.
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                Contract.Requires<ArgumentException>((value == null) || Contract.ForAll(value, descriptor => descriptor != null),
                    "At least one UANodeDescriptor is a null reference.");

                // The reference is kept as passed; RunDialog replaces it with a new array after a
                // successful selection.
                _nodeDescriptors = value;
            }
        }

        /// <summary>
        /// Gets the information about the OPC-UA node selected in the dialog box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Outputs")]
        [Description("Gets the information about the OPC-UA node selected in the dialog box.")]
        [DefaultValue(null)]
        [CanBeNull]
        public UANodeElement NodeElement
        {
            // This is the single-selection output, valid after RunDialog returns true.
            [Pure]
            get { return NodeElements.SoloElementOrDefault(); }
        }

        /// <summary>
        /// Contains information gathered about OPC-UA nodes selected by the user.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Outputs (MultiSelect)")]
        [Description("Contains information gathered about OPC-UA nodes selected by the user.")]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter",
            Justification = "This is only an internal storage.")]
        [NotNull]
        public UANodeElement[] NodeElements
        {
            get { return _nodeElements; }
            // The setter is private because node elements are produced only by RunDialog or
            // cleared by ResetNodeElements.
            private set { _nodeElements = value; }
        }

        /// <summary>
        /// The start node for an endpoint.
        /// </summary>
        [Category("Misc")]
        [Description("The start node for an endpoint.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public UANodeDescriptor StartNodeDescriptor
        {
            get
            {
                return _startNodeDescriptor;
            }
            // In the fixed-endpoint mode this node becomes the root of the tree, and it is also
            // the start of every pre-selected path's node section.
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);

                _startNodeDescriptor = value;
            }
        }

        #endregion

        #region Default values

        /// <summary>
        /// Each access builds a new instance, so stored defaults never share an object with later
        /// edits.
        /// </summary>
        [NotNull]
        private static UAEndpointDescriptor DefaultEndpointDescriptor
        {
            [Pure]
            get { return new UAEndpointDescriptor(); }
        }

        [NotNull]
        private static UANodeDescriptor DefaultStartNodeDescriptor
        {
            // The objects folder is the default entry point into the server's address space.
            [Pure]
            get { return new UANodeDescriptor(UAObjectIds.ObjectsFolder); }
        }

        [NotNull]
        private static UANodeDescriptor DefaultNodeDescriptor
        {
            [Pure]
            get { return new UANodeDescriptor(UAObjectIds.ObjectsFolder); }
        }

        #endregion

        #region Private static methods

        /// <summary>
        /// Appends one UANodeBrowseNode for each descriptor that MakePathDescriptors yields from
        /// the browse path, each bound to the same endpoint, so the path continues from the start
        /// nodes already in the list.
        /// </summary>
        private static void AddNodePath([NotNull] UAEndpointDescriptor endpointDescriptor,
            [NotNull] UABrowsePath browsePath, [NotNull] List<object> nodePath)
        {
            nodePath.AddRange(UANodeDescriptor.MakePathDescriptors(browsePath)
                .Select(nodeDescriptor => new UANodeBrowseNode(endpointDescriptor, nodeDescriptor)));
        }

        /// <summary>
        /// This is the branch test for the node browser: anything that is not a property can be
        /// expanded.
        /// </summary>
        [Pure]
        private static bool DefaultBranchPredicate([NotNull] UANodeElement nodeElement)
        {
            return !nodeElement.IsProperty();
        }

        [Pure]
        private static bool DefaultLeafPredicate([NotNull] UANodeElement nodeElement)
        {
            // Only Variable nodes are leaves. A data variable passes both predicates, so it can be
            // expanded and also selected, while a property can be selected but not expanded.
            return nodeElement.NodeClass == UANodeClass.Variable;
        }

        #endregion

        /// <summary>
        /// Only the argument properties are restored; ManualNodes, MultiSelect and UserPickEndpoint
        /// keep their current values.
        /// </summary>
        public override void Reset()
        {
            ResetArguments();
        }

        #region Private properties

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool Filtering
        {
            // Always false, so CreateControlOptions hides both the branch and leaf filters.
            get { return false; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shared by both constructors. InitializeComponent comes first so easyUAClient1 exists
        /// before any later browsing, then the mode flags and arguments get their defaults.
        /// </summary>
        private void Construct()
        {
            InitializeComponent();
            ManualNodes = DefaultManualNodes;
            MultiSelect = DefaultMultiSelect;
            UserPickEndpoint = DefaultUserPickEndpoint;
            ResetArguments();
        }

        [NotNull]
        [Pure]
        private IBrowseable CreateBrowseable()
        {
            // This browser walks the server's address space using the two predicates, rooted at
            // StartNodeDescriptor for the endpoint.
            var uaNodeBrowseable = new UANodeBrowseable(easyUAClient1, DefaultBranchPredicate, DefaultLeafPredicate)
                { EndpointNodeDescriptor = StartNodeDescriptor };
            // Without endpoint picking the tree is just the address space of the preset endpoint.
            if (!UserPickEndpoint)
                return uaNodeBrowseable;

            var hostBrowseable = new UAHostBrowseable(NetworkManagementClient.SharedInstance, ManualNodes);
            // Host nodes are turned from leaves into branches so the user can expand a host to
            // list its endpoints.
            var hostIntermediateBrowseable = hostBrowseable.LeavesToBranches(new HashSet<Type> { typeof(HostBrowseNode) });

            var endpointBrowseable = new UAEndpointBrowseable(easyUAClient1);
            // Endpoint nodes become branches in the same way, so expanding one descends into that
            // server's address space.
            var endpointIntermediateBrowseable = endpointBrowseable.LeavesToBranches(new[] { typeof(UAEndpointBrowseNode) });

            // The composite picks a browser by the type of the node being expanded: root and
            // domain nodes list hosts, hosts list endpoints, and endpoint or UA nodes list
            // address-space children.
            var intermediateBrowseable = new CompositeBrowseable()
                .Associate(typeof(RootBrowseNode), hostIntermediateBrowseable)
                .Associate(typeof(NetworkDomainBrowseNode), hostIntermediateBrowseable)
                .Associate(typeof(HostBrowseNode), endpointIntermediateBrowseable)
                .Associate(typeof(IUAEndpointBrowseNode), uaNodeBrowseable)
                .Associate(typeof(IUANodeBrowseNode), uaNodeBrowseable);

            // The composite is wrapped by TypeMatch with the five concrete node types this tree
            // uses, alongside the composite's own associations.
            return intermediateBrowseable.TypeMatch(new HashSet<Type>
            {
                typeof(RootBrowseNode), typeof(NetworkDomainBrowseNode), typeof(HostBrowseNode), typeof(UAEndpointBrowseNode), typeof(UANodeBrowseNode)
            });
        }

        /// <summary>
        /// The layout depends on the mode flags: the selected-nodes list appears only in
        /// MultiSelect, and the add and delete buttons appear only when ManualNodes and
        /// UserPickEndpoint are both set.
        /// </summary>
        [NotNull]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            // FormInformationBoxHeight gives one 13-pixel text line plus 3 when picking endpoints
            // (16), and two lines otherwise (2 × 13 + 3 = 29).
            var options = new BrowseNodesControlOptions
            {
                ShowFormInformationBox = true,

                ShowListWithBranches = true,
                ShowListWithLeaves = true,
                ShowTreeWithBranches = true,
                ShowSelectedNodesList = MultiSelect,

                ShowImagesInNodesList = true,
                ShowImagesInNodesTree = true,
                ShowImagesInSelectedNodesList = false,

                ShowBranchesFilter = Filtering,
                ShowLeavesFilter = Filtering,

                ShowNodeInformationLabel = true,
                ShowNodeInformationBox = true,

                ShowStatusInformation = true,

                ListHeaderStyle = ColumnHeaderStyle.None,
                ListAllowAllViews = true,

                SelectedListBoxOnRight = false,
                ToolBarLocation = BrowseNodesToolBarLocation.InTreeBox,
                BranchesFilterLocation = BrowseNodesFilterLocation.BottomOfTreeBox,
                LeavesFilterLocation = BrowseNodesFilterLocation.BottomOfTreeBox,

                ShowAddNewLeaves = ManualNodes && UserPickEndpoint,
                ShowAddNewBranches = ManualNodes && UserPickEndpoint,
                ShowDeleteButton = ManualNodes && UserPickEndpoint,

                // Sizes
                TreeBoxWidth = -60,
                ListBoxWidth = -40,
                BranchesFilterGridHeight = 66,
                LeavesFilterGridHeight = 66,
                TreeBoxMinimumWidth = 100,
                ListBoxMinimumWidth = 50,
                SelectedListBoxMinimumHeight = 96,

                ToolBarVerticalHeight = 56,
                FormInformationBoxHeight = (UserPickEndpoint ? 1 : 2) * 13 + 3,
                NodeInformationBoxHeight = 122
            };

            return options;
        }

        [NotNull]
        [Pure]
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            MessageId = "typeEnhancedPresentation", Justification = "The object is nested (not really disposable).")]
        private INodePresentation CreateNodePresentation()
        {
            // The same UA node presentation object serves in both modes, alone or as the last
            // member of the composite.
            var uaNodePresentation = new UANodeNodePresentation();
            INodePresentation enhancedPresentation = uaNodePresentation;
            if (UserPickEndpoint)
            {
                // In endpoint-picking mode the tree also holds root, domain, host and endpoint
                // nodes, so each of those node kinds needs its own presentation.
                enhancedPresentation = new CompositeNodePresentation
                {
                    new RootNodePresentation(Resource1.network_transmit_receive, Resource1.HostsNodeName),
                    new NetworkDomainNodePresentation(),
                    new UAHostNodePresentation(),
                    new UAEndpointNodePresentation(),
                    uaNodePresentation
                };
            }
            // Both modes end up wrapped in TypeEnhancedNodePresentation.
            return new TypeEnhancedNodePresentation(enhancedPresentation);
        }

        /// <summary>
        /// Builds the prefix that every opened or pre-selected path starts with, matching the tree
        /// shape chosen by CreateBrowseable.
        /// </summary>
        [NotNull]
        [Pure]
        private List<object> CreateStartNodePath([CanBeNull] UAEndpointDescriptor endpointDescriptor)
        {
            if (UserPickEndpoint)
            {
                // The root node is always present in this mode, even with no endpoint, so the tree
                // opens at its top.
                var result = new List<object>
                {
                    new RootBrowseNode()
                };
                if (endpointDescriptor != null)
                {
                    // A null host name falls back to "localhost", so the path still goes through a
                    // host node before the endpoint.
                    result.Add(new HostBrowseNode(endpointDescriptor.Host ?? "localhost"));
                    result.Add(new UAEndpointBrowseNode(endpointDescriptor));
                }
                return result;
            }
            else
            {
                // In fixed-endpoint mode the path begins at the start node on the given endpoint;
                // AddNodePath appends the rest.
                return new List<object>
                {
                    new UANodeBrowseNode(endpointDescriptor, StartNodeDescriptor)
                };
            }
        }

        /// <summary>
        /// The start node is reset first, and the output elements are cleared last. After this
        /// there is one default endpoint and one node, so the equal-length rule for endpoint
        /// picking holds.
        /// </summary>
        private void ResetArguments()
        {
            StartNodeDescriptor = DefaultStartNodeDescriptor;
            ResetEndpointDescriptor();
            ResetNodeDescriptor();
            ResetNodeElements();
        }

        /// <summary>
        /// Only UA address-space nodes are selectable, never root, domain, host or endpoint nodes.
        /// RunDialog's cast of each selection's last node depends on this.
        /// </summary>
        [Pure]
        private bool SelectableFilter([NotNull] object node)
        {
            return node is IUANodeBrowseNode;
        }

        /// <summary>
        /// ResetX and ShouldSerializeX pairs follow the component-model naming convention the
        /// designer uses to reset and persist each property.
        /// </summary>
        protected void ResetEndpointDescriptor()
        {
            EndpointDescriptor = DefaultEndpointDescriptor;
        }

        /// <summary>
        /// The array form is reset through the single form, which yields a one-element default
        /// array.
        /// </summary>
        protected void ResetEndpointDescriptors()
        {
            ResetEndpointDescriptor();
        }

        protected void ResetNodeDescriptor()
        {
            NodeDescriptor = DefaultNodeDescriptor;
        }

        protected void ResetNodeDescriptors()
        {
            ResetNodeDescriptor();
        }

        protected void ResetNodeElements()
        {
            // An empty array rather than null keeps NodeElements non-null and makes NodeElement
            // default.
            NodeElements = new UANodeElement[0];
        }

        protected void ResetStartNodeDescriptor()
        {
            StartNodeDescriptor = DefaultStartNodeDescriptor;
        }

        /// <summary>
        /// Returns true only when the user confirms with OK. The argument properties are rewritten
        /// only in that case, so a cancel leaves the inputs as they were.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // The license option is checked before any validation or UI work.
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // Without endpoint picking there is no other way to reach a server, so a preset
            // endpoint is required.
            if ((EndpointDescriptor == null) && (!UserPickEndpoint))
                throw new InvalidOperationException("The endpoint descriptor must be set when the dialog does not allow the user to pick the OPC-UA endpoint.");
            // In endpoint-picking mode each node is paired with an endpoint by index, so the
            // lengths must match, e.g. two nodes need two endpoints.
            if (UserPickEndpoint && (NodeDescriptors.Length != EndpointDescriptors.Length))
                throw new InvalidOperationException("When the user is allowed to pick the OPC-UA endpoint in the dialog, the count of endpoint descriptors must be the same as the count of node descriptors.");

            // FirstOrDefault gives null on an empty array, and CreateStartNodePath handles that
            // case.
            var firstEndpointDescriptor = EndpointDescriptors.FirstOrDefault();

            // Selected path
            List<object> currentPath = CreateStartNodePath(firstEndpointDescriptor);
            var firstNodeDescriptor = NodeDescriptors.FirstOrDefault();
            // The tree is opened at the first node only when both an endpoint and a node are
            // known; otherwise it opens at the start path alone.
            if ((firstEndpointDescriptor != null) && (firstNodeDescriptor != null))
            {
                var browsePath = firstNodeDescriptor.BrowsePath;
                // A node without a browse path cannot be placed in the tree, so the opened path
                // stops at the start prefix.
                if (!browsePath.IsNull)
                    AddNodePath(firstEndpointDescriptor, browsePath, currentPath);
            }

            // Selected paths
            var selectedPaths = new List<IEnumerable<object>>();
            // Pre-selected paths are built only in multi-select mode; a single-select run only
            // opens the tree at the current path.
            if (MultiSelect)
            {
                // Without UserPickEndpoint there is exactly one endpoint, and every node is
                // paired with that single shared endpoint.
                for (int index = 0; index < NodeDescriptors.Length; index++)
                {
                    var currentNodeDescriptor = NodeDescriptors[index];
                    var currentEndpointDescriptor = UserPickEndpoint ? EndpointDescriptors[index] : firstEndpointDescriptor;
                    var browsePath = currentNodeDescriptor.BrowsePath;
                    // Nodes without a browse path are skipped, so the pre-selected list can be
                    // shorter than NodeDescriptors.
                    if (!browsePath.IsNull)
                    {
                        // Each selected path gets its own new prefix list, so paths don't share
                        // list instances.
                        var selectedPath = CreateStartNodePath(currentEndpointDescriptor);
                        AddNodePath(currentEndpointDescriptor, browsePath, selectedPath);
                        selectedPaths.Add(selectedPath);
                    }
                }
            }

            // Form
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh
                ? FormStartPosition.WindowsDefaultLocation
                : FormStartPosition.Manual;
            // When the appearance must be refreshed, the form opens at the system default location
            // with a 715 × 608 size scaled by SizeFactor; otherwise Manual placement keeps the
            // form's current position and size.
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = new Size(715, 608).Multiply(SizeFactor);
            // The minimum size is applied on every run, whatever the refresh state.
            _browseNodesForm.MinimumSize = new Size(360, 451);

            // Each run rebuilds the browser, presentations and options from the current
            // properties, so flag changes between runs take effect.
            _browseNodesForm.Browseable = CreateBrowseable();
            _browseNodesForm.MultiSelect = MultiSelect;
            _browseNodesForm.CurrentPath = currentPath;
            _browseNodesForm.MinimumLevel = 1; // Disallow e.g. tree root node
            // SelectLeaf mode, with SelectableFilter, limits confirmed selections to address-space
            // nodes.
            _browseNodesForm.Mode = BrowseNodesFormMode.SelectLeaf;
            _browseNodesForm.NodePresentation = CreateNodePresentation();
            _browseNodesForm.SelectableFilter = SelectableFilter;
            // This is empty in single-select mode, so the form starts with nothing pre-selected.
            _browseNodesForm.SelectedNodePaths = selectedPaths;
            _browseNodesForm.BrowsePresentation = CreateBrowsePresentation();
            _browseNodesForm.Options = CreateControlOptions();

            // Show the dialog
            DialogResult dialogResult = _browseNodesForm.ShowDialog(hwndOwner);

            // Cancel or any other result returns false before any property is changed.
            if (dialogResult != DialogResult.OK)
                return false;

            var endpointDescriptors = new List<UAEndpointDescriptor>();
            var nodeElements = new List<UANodeElement>();
            // Each selected path yields one entry in each output list at the same index, so
            // EndpointDescriptors[i], NodeElements[i] and NodeDescriptors[i] describe the same
            // selection.
            foreach (var pathSpecification in _browseNodesForm.SelectedNodePaths)
            {
                // The cast relies on SelectableFilter, which lets only IUANodeBrowseNode nodes be
                // selected, so the last non-null node in a path is always of that type.
                var nodeBrowseNode = (IUANodeBrowseNode)pathSpecification.NonNullLast();
                var nodeElement = nodeBrowseNode.NodeElement;
                nodeElements.Add(nodeElement);
                // The endpoint comes from the selected node itself, so in endpoint-picking mode
                // each entry records the server it was actually picked from.
                UAEndpointDescriptor endpointDescriptor = nodeBrowseNode.EndpointDescriptor;
                endpointDescriptors.Add(endpointDescriptor);
            }
            // These arrays replace the inputs, so a later run reopens at this selection.
            EndpointDescriptors = endpointDescriptors.ToArray();
            NodeElements = nodeElements.ToArray();
            // Node descriptors are rebuilt from the chosen elements rather than reused from the
            // inputs.
            NodeDescriptors = nodeElements.Select(nodeElement => new UANodeDescriptor((IUANodeElement)nodeElement)).ToArray();
            return true;
        }

        [Pure]
        [NotNull]
        private UADataBrowsePresentation CreateBrowsePresentation()
        {
            // This reads the single-value view, so it takes the sole endpoint descriptor if there
            // is exactly one.
            var endpointDescriptor = EndpointDescriptor;
            var includeIntermediateBrowsing = UserPickEndpoint;
            return new UADataBrowsePresentation(endpointDescriptor, StartNodeDescriptor, includeIntermediateBrowsing);
        }

        [Pure]
        protected bool ShouldSerializeEndpointDescriptor() {
            // The designer persists the value only when it differs, by the != operator, from a
            // freshly built default descriptor.
            return EndpointDescriptor != DefaultEndpointDescriptor;
        }

        [Pure]
        protected bool ShouldSerializeEndpointDescriptors() {
            // The array form follows the single form, because both share one backing field.
            return ShouldSerializeEndpointDescriptor();
        }

        [Pure]
        protected bool ShouldSerializeNodeDescriptor() {
            return NodeDescriptor != DefaultNodeDescriptor;
        }

        [Pure]
        protected bool ShouldSerializeNodeDescriptors() {
            return ShouldSerializeNodeDescriptor();
        }

        [Pure]
        protected bool ShouldSerializeNodeElements() {
            // Elements are persisted only when a selection exists; an empty array means nothing
            // was chosen.
            return NodeElements.Length != 0;
        }

        [Pure]
        protected bool ShouldSerializeStartNodeDescriptor() {
            return StartNodeDescriptor != DefaultStartNodeDescriptor;
        }

        #endregion

        #region Auto-generated stuff

        /// <summary>
        /// Component Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.easyUAClient1 = new EasyUAClient(this.components);
        }

        /// <summary>
        /// Disposes resources used by the component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns easyUAClient1, so disposing it also releases the client; the
            // browse form is disposed separately.
            if (disposing)
            {
                if (components != null) {
                    components.Dispose();
                }
                _browseNodesForm.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Data members

        /// <summary>
        /// Marked NonSerialized because the class is serializable but a live form cannot be; one
        /// instance is reused across every RunDialog call.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            MessageId = "_browseNodesForm", Justification = "It is disposed automatically thanks to the form hierarchy parent/child relation.")]
        [NonSerialized]
        [NotNull]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        /// <exclude />
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _multiSelect;

        /// <exclude />
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAEndpointDescriptor[] _endpointDescriptors;

        /// <exclude />
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UANodeDescriptor[] _nodeDescriptors;

        /// <exclude />
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UANodeElement[] _nodeElements;

        /// <exclude />
        private UANodeDescriptor _startNodeDescriptor;

        /// <exclude />
        [CanBeNull]
        private IContainer components;

        /// <exclude />
        [NotNull]
        private EasyUAClient easyUAClient1;

        #endregion

        #region Explicit interface implementation

        /// <summary>
        /// The COM-facing members expose the same state through object arrays and delegate to the
        /// public properties, so the same validation applies.
        /// </summary>
        string _UADataDialog.DisplayString
        {
            get { return ToString(); }
        }

        object[] _UADataDialog.EndpointDescriptors
        {
            // Each read returns a new object array, so COM callers cannot change the stored
            // descriptors through it.
            get { return EndpointDescriptors.Cast<object>().ToArray(); }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                Contract.Requires<ArgumentException>((value == null) || Contract.ForAll(value, descriptor => descriptor != null),
                    "At least one UAEndpointDescriptor is a null reference.");

                // Cast throws InvalidCastException if any element is not a UAEndpointDescriptor;
                // the array is converted before it replaces the stored one.
                EndpointDescriptors = value.Cast<UAEndpointDescriptor>().ToArray();
            }
        }

        object[] _UADataDialog.NodeDescriptors
        {
            get { return NodeDescriptors.Cast<object>().ToArray(); }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                Contract.Requires<ArgumentException>((value == null) || Contract.ForAll(value, descriptor => descriptor != null),
                    "At least one UANodeDescriptor is a null reference.");

                // Elements are converted with Cast, so an element of the wrong type stops the
                // assignment before NodeDescriptors is replaced.
                NodeDescriptors = value.Cast<UANodeDescriptor>().ToArray();
            }
        }

        object[] _UADataDialog.NodeElements
        {
            get { return NodeElements.Cast<object>().ToArray(); }
        }

        /// <summary>
        /// The ref parameter is only read; the array reference is stored as is through the public
        /// setter.
        /// </summary>
        void _UADataDialog.SetEndpointDescriptors(ref UAEndpointDescriptor[] endpointDescriptors)
        {
            Contract.Requires<ArgumentNullException>(endpointDescriptors != null);

            EndpointDescriptors = endpointDescriptors;
        }

        void _UADataDialog.SetNodeDescriptors(ref UANodeDescriptor[] nodeDescriptors)
        {
            Contract.Requires<ArgumentNullException>(nodeDescriptors != null);

            NodeDescriptors = nodeDescriptors;
        }

        /// <summary>
        /// This returns the runtime type of the component itself to COM callers.
        /// </summary>
        Type _UADataDialog.GetType()
        {
            return base.GetType();
        }

        object _UADataDialog.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }

        DialogResult _UADataDialog.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        /// <summary>
        /// SizeFactorName is exposed to COM so that callers can choose the scale RunDialog applies
        /// to the default form size.
        /// </summary>
        string _UADataDialog.SizeFactorName
        {
            get { return SizeFactorName; }
            set { SizeFactorName = value; }
        }

        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Resetting at the start of designer initialization clears the arguments before the
        /// designer assigns the persisted property values.
        /// </summary>
        public void BeginInit()
        {
            Reset();
        }

        /// <summary>
        /// Nothing needs to be done at the end of designer initialization; RunDialog reads and
        /// checks the properties when the dialog runs.
        /// </summary>
        public void EndInit()
        {
        }

        #endregion
    }
}
