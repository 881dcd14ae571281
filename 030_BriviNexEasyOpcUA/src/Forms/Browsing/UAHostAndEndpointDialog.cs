using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Browsing;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// <para>Represents a dialog box from which the user can select a host (computer)
    /// and an endpoint of an OPC-UA server residing on it.</para>
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0612DEF8-C143-45F4-A58F-C9C6A2B4AAA6")]
    [ComDefaultInterface(typeof(_UAHostAndEndpointDialog))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [System.Drawing.ToolboxBitmap(typeof(UAHostAndEndpointDialog))]
    [CLSCompliant(true)]
    [Serializable]
    [Description("Displays a dialog box from which the user can select a host (computer) " +
        "and an endpoint of an OPC-UA server residing on it.")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.FormsToolboxItem, BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1" +
        ", Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Annotations.Designable]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    public class UAHostAndEndpointDialog : BaseLib.Forms.SizableCommonDialog, _UAHostAndEndpointDialog
    {
        /// <summary>
        /// <para>Provides the default value for the <see cref="ManualNodes"/> property.</para>
        /// </summary>
        public const bool DefaultManualNodes = true;

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UAHostAndEndpointDialog"/> class.</para>
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostAndEndpointDialog()
        {
            Construct();
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UAHostAndEndpointDialog"/> class.</para>
        /// </summary>
        /// <param name="container">
        /// <para>The <see cref="System.ComponentModel.IContainer"/> to add this component to.</para>
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostAndEndpointDialog([NotNull] IContainer container)
        {
            // The container is checked before any construction happens; this constructor also
            // builds a second form, replacing the one created by the field initializer.
            Contract.Requires<ArgumentNullException>(container != null, "container");

            _browseNodesForm = new BrowseNodesForm();
            Construct();

            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
        }

        /// <summary>
        /// <para>Determines whether the user will be allowed to add computers and OPC servers manually.</para>
        /// </summary>
        /// <value>
        /// <para>If true, the user will be allowed.</para>
        /// </value>
        [DefaultValue(true)]
        [Category("Mode")]
        [Description("Determines whether the user will be allowed to add computers and OPC servers manually.")]
        public bool ManualNodes
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Contains data defining a connection to the OPC-UA Server (mainly, its URL string).</para>
        /// </summary>
        /// <value>
        /// <para><see cref="UAEndpointDescriptor"/> that contains
        /// the OPC-UA Server connection data.</para>
        /// </value>
        [Category("Inputs/Outputs")]
        [DefaultValue(typeof(UAEndpointDescriptor), "")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAEndpointDescriptor EndpointDescriptor
        {
            get { return _endpointDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _endpointDescriptor = value;
            }
        }

        /// <summary>
        /// <para>Information about the host (computer) selected in the dialog box.</para>
        /// </summary>
        /// <value>
        /// <para><see cref="HostElement"/> that contains information about the host (computer)
        /// selected in the dialog box.</para>
        /// </value>
        [Category("Outputs")]
        [DefaultValue(null)]
        [Description("Information about the host (computer) selected in the dialog box.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HostElement HostElement
        {
            get;
            private set;
        }

        /// <summary>
        /// <para>Information about the OPC-UA application (server) selected in the dialog box.</para>
        /// </summary>
        /// <value>
        /// <para><see cref="UAApplicationElement"/> that contains information about the OPC-UA
        /// application (server) selected in the dialog box.</para>
        /// </value>
        [Category("Outputs")]
        [DefaultValue(null)]
        [Description("Information about the OPC-UA application (server) selected in the dialog box.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UAApplicationElement ApplicationElement
        {
            get;
            private set;
        }

        /// <summary>
        /// <para>Resets all properties to default values.</para>
        /// </summary>
        public override void Reset()
        {
            ResetArguments();
        }

        string _UAHostAndEndpointDialog.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// <para>Runs the dialog box and updates the output properties as required.</para>
        /// </summary>
        /// <param name="hwndOwner">
        /// <para>Window handle of the dialog owner.</para>
        /// </param>
        /// <returns>
        /// <para><b>true</b> if the dialog box was successfully run; that is, if the user
        /// accepted the dialog box by using the OK button. Otherwise <b>false</b>.</para>
        /// </returns>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // Create the hierarchy of browse nodes.
            RootBrowseNode rootBrowseNode = new RootBrowseNode();
            // Without a host in the endpoint descriptor the browsing starts at the local computer.
            var hostBrowseNode = new HostBrowseNode(EndpointDescriptor.Host ?? "localhost");
            // The path starts at the root and the host; the endpoint node is added only when there
            // is a real initial URL.
            var currentPath = new List<object> {rootBrowseNode, hostBrowseNode};

            // Add a node representing the endpoint, unless the initial endpoint is empty or void.
            if (!EndpointDescriptor.UrlString.IsEmpty() && (EndpointDescriptor.Scheme != "void"))
                currentPath.Add(new UAEndpointBrowseNode(EndpointDescriptor));

            // Properties
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation :  FormStartPosition.Manual;
            // Size and position are applied only when the appearance needs a refresh; otherwise
            // the form keeps its previous size and place.
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = (new Size(640, 528)).Multiply(SizeFactor);
            _browseNodesForm.MinimumSize = new Size(445, 375);
            _browseNodesForm.Browseable = CreateBrowseable();
            _browseNodesForm.MultiSelect = false;
            // Only endpoint nodes can be picked, so an accepted result always ends in an endpoint
            // node.
            _browseNodesForm.SelectableFilter = x => x is UAEndpointBrowseNode;
            _browseNodesForm.CurrentPath = currentPath; // "select this node when shown"
            // Level 1 keeps the user from navigating above the hosts level of the tree.
            _browseNodesForm.MinimumLevel = 1;
            _browseNodesForm.NodePresentation =
                new CompositeNodePresentation
                {
                    new RootNodePresentation(Resource1.network_transmit_receive, Resource1.HostsNodeName),
                    new NetworkDomainNodePresentation(),
                    new UAHostNodePresentation(),
                    new UAEndpointNodePresentation()
                };
            // The selection is cleared on each run; a previous result is shown only through the
            // current path.
            _browseNodesForm.SelectedNodePaths = Enumerable.Empty<IEnumerable<object>>(); // do not restore previous selections
            _browseNodesForm.BrowsePresentation = new UAHostAndEndpointBrowsePresentation();
            _browseNodesForm.Options = CreateControlOptions();

            // Show the form to the user.
            if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
                return false;

            // Retrieve results from the form
            var nodePathElements = _browseNodesForm.SelectedNodePaths.NonNullSingle().Reverse().Take(2).ToArray();
            // The last two path elements are the endpoint and then its host, because endpoints are
            // browsed only under host nodes in CreateBrowseable. Single selection means exactly
            // one path.
            Debug.Assert(nodePathElements.All(o => (o != null)));
            var endpointBrowseNode = (UAEndpointBrowseNode) nodePathElements[0];
            var selectedHostBrowseNode = (HostBrowseNode) nodePathElements[1];
            HostElement = selectedHostBrowseNode.HostElement;
            ApplicationElement = endpointBrowseNode.ApplicationElement;
            // All three outputs change only when the dialog is accepted; if it is cancelled, the
            // previous values stay.
            EndpointDescriptor = endpointBrowseNode.EndpointDescriptor;

            return true;
        }

        /// <summary>
        /// InitializeComponent creates the UA client that CreateBrowseable needs, and ManualNodes
        /// must be set before ResetArguments, as the order here shows.
        /// </summary>
        private void Construct()
        {
            // Designer support
            InitializeComponent();

            // Set default values
            ManualNodes = DefaultManualNodes;
            ResetArguments();
        }

        /// <summary>
        /// <para>Creates the <see cref="BrowseNodesControlOptions"/> object based on
        /// settings of this object.</para>
        /// </summary>
        /// <returns>
        /// <para>A newly created <see cref="BrowseNodesControlOptions"/> object.</para>
        /// </returns>
        [NotNull]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            // The add and delete buttons follow ManualNodes, so when manual nodes are turned off
            // the user cannot change the host or endpoint list.
            BrowseNodesControlOptions options =
                new BrowseNodesControlOptions
                {
                    ShowListWithLeaves = true,
                    ShowTreeWithBranches = true,
                    ShowUpButton = false,
                    ListAllowViewDetails = true,
                    ShowImagesInNodesList = true,
                    ShowImagesInNodesTree = true,
                    ShowImagesInSelectedNodesList = false,
                    ShowNodeInformationLabel = true,
                    ShowNodeInformationBox = true,
                    ShowStatusInformation = true,
                    ShowAddNewLeaves = ManualNodes,
                    ShowAddNewBranches = ManualNodes,
                    ShowDeleteButton = ManualNodes,
                    UpdateNodeInformationFromNodesTree = true,
                    UpdateNodeInformationFromNodesList = true,
                    FormInformationBoxHeight = 16,
                    NodeInformationBoxHeight = 107
                };
            return options;
        }

        /// <summary>
        /// <para>Creates a <see cref="IBrowseable"/> object.</para>
        /// </summary>
        /// <returns>
        /// <para>A newly created <see cref="IBrowseable"/> object.</para>
        /// </returns>
        [NotNull]
        private IBrowseable CreateBrowseable()
        {
            // ReSharper disable UseObjectOrCollectionInitializer
            UAHostBrowseable hostBrowseable = new UAHostBrowseable(NetworkManagementClient.SharedInstance, ManualNodes);
            // Root and network domain nodes both use this same wrapper to produce hosts, and
            // endpoints are browsed only under host nodes.
            var autoAddHostsBrowseable = new LeavesToBranchesBrowseable(hostBrowseable, new HashSet<Type> { typeof(HostBrowseNode) }, false, true);
            var endpointBrowseable = new UAEndpointBrowseable(easyUAClient1);
            var denyNonLeavesBrowseable =
                    new CompositeBrowseable()
                    .Associate(typeof(RootBrowseNode), autoAddHostsBrowseable)
                    .Associate(typeof(NetworkDomainBrowseNode), autoAddHostsBrowseable)
                    .Associate(typeof(HostBrowseNode), endpointBrowseable);
            // The result is restricted by type match to a root node as its starting type.
            return denyNonLeavesBrowseable.TypeMatch(new HashSet<Type> { typeof(RootBrowseNode) });
            // ReSharper restore UseObjectOrCollectionInitializer
        }

        /// <summary>
        /// <para>Resets all arguments to default values.</para>
        /// </summary>
        private void ResetArguments()
        {
            // After a reset the descriptor is a new empty one, never null, and the outputs are
            // cleared until the next accepted run.
            EndpointDescriptor = new UAEndpointDescriptor();
            HostElement = null;
            ApplicationElement = null;
        }

        // ReSharper disable NotAccessedField.Local

        // Represents an instance of the BrowseNodesForm used by this component. 
        [NonSerialized]
        [NotNull]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        /// <summary>
        /// The OPC-UA  server endpoint.
        /// </summary>
        [NotNull]
        private UAEndpointDescriptor _endpointDescriptor;

        // ReSharper restore NotAccessedField.Local

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <para><b>true</b> if managed resources should be disposed;
        /// otherwise, <b>false</b>.</para>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                _browseNodesForm.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [CanBeNull]
        private System.ComponentModel.IContainer components = null;

        [NotNull]
        private EasyUAClient easyUAClient1;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            easyUAClient1 = new EasyUAClient(components);
        }

        #endregion

        #region Explicit COM-visible interface implementations

        Type _UAHostAndEndpointDialog.GetType()
        {
            return base.GetType();
        }

        object _UAHostAndEndpointDialog.Tag
        {
            get
            {
                return Tag;
            }
            set
            {
                Tag = value;
            }
        }

        DialogResult _UAHostAndEndpointDialog.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        string _UAHostAndEndpointDialog.SizeFactorName
        {
            get
            {
                return SizeFactorName;
            }
            set
            {
                SizeFactorName = value;
            }
        }

        #endregion
    }
}
