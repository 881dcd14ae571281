/*
 * Defines a COM-visible common dialog that lets the user pick one OPC server on one computer by
 * browsing a tree of network domains, computers and servers. RunDialog builds the start path from
 * the current ServerDescriptor and configures a single reusable BrowseNodesForm. That form gets a
 * composite browseable that lists computers under the root and domains, and servers under each
 * computer, using the Data Access and Alarms and Events clients created in InitializeComponent.
 * After OK, the last two nodes of the one selected path become the ComputerElement, ServerElement
 * and ServerDescriptor outputs. Construct and Reset restore defaults through ResetArguments.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Drawing;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.DataAccess;

using BrowseNodesForm = BriviNex.BaseLib.Forms.Browsing.BrowseNodesForm;

#endregion


namespace BriviNex.EasyOpc.Forms.Browsing
{
    #region Class ComputerAndServerDialog

    /// <summary>
    /// Displays a dialog box from which the user can select a computer and an OPC server residing on it.
    /// </summary>
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [ComDefaultInterface(typeof(_OpcComputerAndServerDialog))]
    [Description("Displays a dialog box from which the user can select a computer and an OPC server residing on it.")]
    [ToolboxBitmap(typeof(OpcComputerAndServerDialog))]
    [CLSCompliant(true)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D3D40A97-847B-4E86-84C3-1AE9DB949218")]
    [Designable]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    public class OpcComputerAndServerDialog : SizableCommonDialog, _OpcComputerAndServerDialog
    {
        #region Construction and destruction

        /// <summary>
        /// Creates and initializes a new instance of the <see cref="OpcComputerAndServerDialog" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OpcComputerAndServerDialog()
        {
            // The parameterless constructor keeps the BrowseNodesForm created by the field
            // initializer and only runs the shared setup.
            Construct();
        }

        /// <summary>
        /// Creates and initializes a new instance of the <see cref="OpcComputerAndServerDialog" /> class
        /// given a container.
        /// </summary>
        /// <param name="container">Container.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OpcComputerAndServerDialog([NotNull] IContainer container)
        {
            // A null container is rejected before any setup is done.
            Contract.Requires<ArgumentNullException>(container != null, "container");

            _browseNodesForm = new BrowseNodesForm();
            Construct();
            // Adding the dialog to the container comes last, after Construct, so the component is
            // fully initialized before the container holds it and later disposes it with the rest
            // of its components.
            container.Add(this);
        }

        #endregion


        #region Public component-specific properties
        // ------------------------------------------------

        /// <summary>
        /// Determines whether the user will be allowed to add computers and OPC servers manually.
        /// </summary>
        [Description("Determines whether the user will be allowed to add computers and OPC servers manually.")]
        [Category("Mode")]
        [DefaultValue(DefaultManualNodes)]
        public bool ManualNodes { get; set; }

        /// <summary>
        /// The server family or families.
        /// </summary>
        [Description("The server family or families.")]
        [Category("Inputs")]
        [DefaultValue(DefaultServerFamilies)]
        public ServerFamilies ServerFamilies { get; set; }

        /// <summary>
        /// Identifies the computer and the OPC server.
        /// </summary>
        [DefaultValue(typeof(ServerDescriptor), "")]
        [Description("Identifies the computer and the OPC server.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Category("Inputs/Outputs")]
        public ServerDescriptor ServerDescriptor
        {
            get { return _serverDescriptor; }
            set
            {
                // The property never accepts null; callers that want no selection use
                // ServerDescriptor.Null, which is what ResetArguments assigns.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _serverDescriptor = value;
            }
        }

        /// <summary>
        /// Information about the computer selected in the dialog box.
        /// </summary>
        [Description("Information about the computer selected in the dialog box.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Outputs")]
        [DefaultValue(null)]
        public ComputerElement ComputerElement { get; private set; }

        /// <summary>
        /// Information about the OPC server selected in the dialog box.
        /// </summary>
        [DefaultValue(null)]
        [Description("Information about the OPC server selected in the dialog box.")]
        [Category("Outputs")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ServerElement ServerElement { get; private set; }

        // ------------------------------------------------
        #endregion


        /// <summary>
        /// Resets the <see cref="CommonDialog" /> properties to their default values.
        /// </summary>
        public override void Reset()
        {
            // Only the input and output arguments are restored; ManualNodes keeps whatever value
            // it has.
            ResetArguments();
        }

        /// <summary>
        /// These explicit interface members forward to the class's own members so COM clients,
        /// which see only the _OpcComputerAndServerDialog interface, reach the same behaviour.
        /// </summary>
        string _OpcComputerAndServerDialog.DisplayString
        {
            get { return ToString(); }
        }


        /// <summary>
        /// When overridden in a derived class, displays a dialog box.
        /// </summary>
        /// <param name="hwndOwner">Handle to the window that owns the dialog box.</param>
        /// <returns>
        /// <b>true</b> if the user has selected an OPC server; the selection is then available in the
        /// <see cref="ComputerElement"/>, <see cref="ServerElement"/> and <see cref="ServerDescriptor"/> properties.
        /// Otherwise, <b>false</b>.
        /// </returns>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // The license option is checked before any browsing state is built, so an unlicensed
            // call fails without showing the form.
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // The start path mirrors the tree shape: root, then the computer named by the current
            // descriptor, and a server node only when a server class is known.
            var rootBrowseNode = new RootBrowseNode();

            var currentPath = new List<object>()
                                  {
                                      rootBrowseNode,
                                      new OpcComputerBrowseNode(ServerDescriptor)
                                  };
            // With an empty ServerClass the path stops at the computer, so the form opens on that
            // computer with no server highlighted; with a server class it opens on that server.
            if (! ServerDescriptor.ServerClass.IsEmpty())
            {
                currentPath.Add(new ServerBrowseNode(ServerDescriptor));
            }

            // When the appearance needs a refresh, the form is placed by Windows and resized to
            // 565 by 448 scaled by SizeFactor; otherwise the manual start position keeps the
            // location and size left from the previous run of the reused form.
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = new Size(565, 448).Multiply(SizeFactor);
            // The minimum size is fixed and is not scaled by SizeFactor.
            _browseNodesForm.MinimumSize = new Size(445, 375);

            // The browseable is rebuilt on every run because it depends on ManualNodes and
            // ServerFamilies, which may have changed since the last call.
            _browseNodesForm.Browseable = CreateBrowseable();
            _browseNodesForm.MultiSelect = false;
            // Only server nodes can be selected and multi-select is off, so an accepted selection
            // holds exactly one path, and that path ends in a server node.
            _browseNodesForm.SelectableFilter = o => (o is ServerBrowseNode);
            _browseNodesForm.CurrentPath = currentPath;
            _browseNodesForm.MinimumLevel = 1;
            _browseNodesForm.NodePresentation = new CompositeNodePresentation()
                                                    {
                                                        new RootNodePresentation(Resource1.ComputersNodeName),
                                                        new NetworkDomainNodePresentation(),
                                                        new ComputerNodePresentation(),
                                                        new ServerNodePresentation()
                                                    };
            // Clearing the selection stops a server chosen in an earlier run from being carried
            // into this one.
            _browseNodesForm.SelectedNodePaths = Enumerable.Empty<IEnumerable<object>>();
            _browseNodesForm.BrowsePresentation = new ComputerAndServerBrowsePresentation(ServerFamilies);
            // The options are also recreated per run because the add and delete buttons follow the
            // current ManualNodes value.
            _browseNodesForm.Options = CreateControlOptions();

            // Any result other than OK, including Cancel, returns false and leaves the outputs as
            // they were.
            if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
                return false;

            // The single selected path is reversed and cut to its last two nodes. For example,
            // root, domain, computer, server becomes server, computer. This relies on a server
            // node always sitting directly under its computer node, which the composite browseable
            // provides.
            object[] array =
                _browseNodesForm.SelectedNodePaths.NonNullSingle()
                    .Reverse()
                    .Take(2)
                    .ToArray();
            // These casts hold because of the selectable filter and because servers are only
            // browsed beneath computer nodes.
            var serverBrowseNode = (ServerBrowseNode)array[0];
            var computerBrowseNode = (ComputerBrowseNode)array[1];
            ComputerElement = computerBrowseNode.ComputerElement;
            ServerElement = serverBrowseNode.ServerElement;
            ServerDescriptor = serverBrowseNode.ServerDescriptor;
            return true;
        }

        /// <summary>
        /// Listing any computer is tied to ManualNodes, so enabling manual entry also wraps the
        /// computer browseable to allow arbitrary computers.
        /// </summary>
        private bool ShowAnyComputer
        {
            get { return ManualNodes; }
        }

        /// <summary>
        /// Constructor helper.
        /// </summary>
        private void Construct()
        {
            // InitializeComponent must run first because CreateBrowseable later uses the two OPC
            // clients it creates.
            InitializeComponent();
            ManualNodes = DefaultManualNodes;
            // ResetArguments is needed here because it gives the descriptor backing field its
            // first non-null value.
            ResetArguments();
        }

        [NotNull]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            // Add and delete controls are shown only when ManualNodes is true; the other display
            // options are fixed.
            return new BrowseNodesControlOptions()
                       {
                           ShowFormInformationBox = true,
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
                           NodeInformationBoxHeight = 94
                       };
        }

        [NotNull]
        private IBrowseable CreateBrowseable()
        {
            // Computers come from ComputerBrowseable, optionally wrapped so the user can add
            // computers by hand.
            IBrowseable treeBrowseable = new ComputerBrowseable();
            if (ShowAnyComputer)
            {
                treeBrowseable = new AddAnyComputerBrowseable(treeBrowseable);
            }
            // Computer nodes are the only type passed to LeavesToBranches, so that the tree can
            // expand them; the servers beneath them come from the ServerBrowseable associated with
            // that node type.
            IBrowseable innerBrowseable = treeBrowseable.LeavesToBranches(new HashSet<Type>()
                                                                              {
                                                                                  typeof(ComputerBrowseNode)
                                                                              }, false, true);
            // Each node type is mapped to the browseable that produces its children: root and
            // domain nodes share the computer browseable, and computer nodes use ServerBrowseable,
            // which lists servers of the selected families through the DA and AE clients.
            var browseable = new CompositeBrowseable()
                                 .Associate(typeof(RootBrowseNode),
                                     innerBrowseable)
                                 .Associate(typeof(NetworkDomainBrowseNode),
                                     innerBrowseable)
                                 .Associate(typeof(ComputerBrowseNode),
                                     new ServerBrowseable(ServerFamilies, easyDAClient1, easyAEClient1));

            return browseable.TypeMatch(new HashSet<Type>()
                                                {
                                                    typeof(RootBrowseNode)
                                                });
        }

        /// <summary>
        /// Resets arguments.
        /// </summary>
        private void ResetArguments()
        {
            // ServerFamilies defaults to both Data Access and Alarms and Events.
            ServerFamilies = DefaultServerFamilies;
            // The outputs are cleared so that an earlier selection is not reported after a reset.
            ServerDescriptor = ServerDescriptor.Null;
            ComputerElement = null;
            ServerElement = null;
        }


        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="OpcComputerAndServerDialog"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources;
        /// <b>false</b> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the two OPC clients, so disposing it releases them as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The browse form is held outside the container, so it must be disposed here
            // explicitly.
            if (disposing)
                _browseNodesForm.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both clients are created with the components container so they share its lifetime.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            easyDAClient1 = new BriviNex.EasyOpc.DataAccess.EasyDAClient( components );
            easyAEClient1 = new BriviNex.EasyOpc.AlarmsAndEvents.EasyAEClient( components );
        }

        /// <summary>
        /// Calls GetType on the instance, so COM callers receive the runtime type of the dialog.
        /// </summary>
        Type _OpcComputerAndServerDialog.GetType()
        {
            return GetType();
        }

        #region The _OpcComputerAndServerDialog explicit interface implementation
        // ------------------------------------------------

        object _OpcComputerAndServerDialog.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }

        /// <summary>
        /// Forwards to the inherited CommonDialog.ShowDialog, which ends up in RunDialog.
        /// </summary>
        DialogResult _OpcComputerAndServerDialog.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        string _OpcComputerAndServerDialog.SizeFactorName
        {
            get { return SizeFactorName; }
            set { SizeFactorName = value; }
        }
        // ------------------------------------------------
        #endregion


#region Fields
        // =========================================================================

        [CanBeNull]
        private IContainer components;

        /// <summary>
        /// Used by ServerBrowseable to enumerate Data Access servers on a computer.
        /// </summary>
        [NotNull]
        private EasyDAClient easyDAClient1;

        [NotNull]
        private EasyAEClient easyAEClient1;

        /// <summary>
        /// Constant that identifies the default value of the <see cref="ManualNodes"/> property.
        /// </summary>
        public const bool DefaultManualNodes = true;

        /// <summary>
        /// Constant that identifies the default value of the <see cref="ServerFamilies"/> property.
        /// </summary>
        public const ServerFamilies DefaultServerFamilies = ServerFamilies.DataAccess | ServerFamilies.AlarmsAndEvents;
        
        /// <summary>
        /// A single form instance is reused across RunDialog calls; every setting it needs is
        /// reassigned on each run, apart from position and size when no refresh is needed.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        /// <summary>
        /// Backing field for ServerDescriptor; it is null only until Construct runs ResetArguments.
        /// </summary>
        private ServerDescriptor _serverDescriptor;


        // =========================================================================
        #endregion
    }
    #endregion
}
