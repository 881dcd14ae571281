namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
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
    using BriviNex.BaseLib.Browsing;
    using BriviNex.BaseLib.Browsing.Extensions;
    using BriviNex.BaseLib.Collections.Generic;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Drawing;
    using BriviNex.BaseLib.Drawing.Extensions;
    using BriviNex.BaseLib.Forms;
    using BriviNex.BaseLib.Forms.Browsing;
    using BriviNex.BaseLib.Forms.Extensions;
    using BriviNex.BaseLib.Testing;
    using BriviNex.EasyOpc.UA.Browsing;
    using BriviNex.EasyOpc.UA.Discovery;

    /// <summary>
    /// Displays a dialog box from which the user can select an OPC-UA server endpoint.
    /// </summary>
    [BriviNex.BaseLib.Annotations.Designable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAEndpointDialog))]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Guid("E4858B41-DFE7-4A53-A875-3F0865FC23F4")]
    [ToolboxBitmap(typeof(UAEndpointDialog))]
    [Description("Displays a dialog box from which the user can select an OPC-UA server endpoint.")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.FormsToolboxItem, BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    [CLSCompliant(true)]
    public class UAEndpointDialog : SizableCommonDialog, _UAEndpointDialog
    {
        #region Public Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEndpointDialog()
        {
            // Unlike the other constructor, this one does not add the component to any container.
            Construct();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">A <see cref="IContainer"/> container to associate the component with.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAEndpointDialog([NotNull] IContainer container)
        {
            // Code Contracts
            Contract.Requires<ArgumentNullException>(container != null, nameof(container));

            _browseNodesForm = new BrowseNodesForm();
            Construct();
            // Added last, so the container only ever receives a fully initialised component.
            container.Add(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The name of the machine that runs the discovery server that will be used for discovery tasks.
        /// </summary>
        [NotNull]
        [DefaultValue(DefaultDiscoveryHost)]
        [Category("Inputs")]
        [Description("The name of the machine that runs the discovery server that will be used for discovery tasks.")]
        [Editor("BriviNex.BaseLib.Design.ComputerNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public string DiscoveryHost
        {
            // Code Contracts
            get { return _discoveryHost; }
            set
            {
                // Null is rejected; an empty string passes this check.
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));
                _discoveryHost = value;
            }
        }

        /// <summary>
        /// Contains data defining a connection to the OPC-UA Server (mainly, its URL string).
        /// </summary>
        [Category("Inputs/Outputs")]
        [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UAEndpointDescriptor EndpointDescriptor
        {
            // Code Contracts
            get { return _endpointDescriptor; }
            set
            {
                // Null is rejected here, and construction assigns a default descriptor.
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));
                _endpointDescriptor = value;
            }
        }

        /// <summary>
        /// Information about the OPC-UA server selected in the dialog box.
        /// </summary>
        [DefaultValue(null)]
        [Category("Outputs")]
        [Description("Information about the OPC-UA server selected in the dialog box.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        public UAApplicationElement ApplicationElement { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resets the current instance to its initial state.
        /// </summary>
        public override void Reset()
        {
            // Restores DiscoveryHost to "localhost", assigns a fresh default descriptor and clears
            // ApplicationElement.
            ResetArguments();
        }

        #endregion

        #region Explicit interface implementations

        /// <summary>
        /// Exposes ToString to COM clients as a property.
        /// </summary>
        string _UAEndpointDialog.DisplayString
        {
            get { return ToString(); }
        }

        string _UAEndpointDialog.DiscoveryHost
        {
            get { return DiscoveryHost; }
            // COM callers may pass null, which the public setter rejects, so null is mapped to an
            // empty string.
            set { DiscoveryHost = value ?? ""; }
        }

        #endregion Explicit interface implementations

        #region Private Methods

        /// <summary>
        /// Resets the <see cref="EndpointDescriptor"/> property to its default state.
        /// </summary>
        protected void ResetEndpointDescriptor()
        {
            // This is the same default that ShouldSerializeEndpointDescriptor compares against, so
            // the designer does not write out a reset descriptor.
            EndpointDescriptor = new UAEndpointDescriptor();
        }

        /// <summary>
        /// Runs the dialog box, using the specified owner.
        /// </summary>
        /// <param name="hwndOwner">Handle of the owner window.</param>
        /// <returns>If the user clicked OK, true; otherwise, false.</returns>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // The license option is checked before any roots or form settings are built.
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // Create roots
            var rootNodes = new List<object>
            {
                new HostBrowseNode(DiscoveryHost),
            };
            // When an endpoint is already set, the starting path is the host followed by that
            // endpoint, so the dialog opens on the earlier choice. Otherwise the path holds only
            // the host.
            if (!EndpointDescriptor.IsNull)
                rootNodes.Add(new UAEndpointBrowseNode(EndpointDescriptor));

            // Must be set before the user can see the form
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;

            // Set form size only once
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = new Size(640, 448).Multiply(SizeFactor);

            // Setup the form
            _browseNodesForm.MinimumSize = new Size(305, 375);

            // Browsing goes through easyUAClient1 and is type-matched to HostBrowseNode.
            _browseNodesForm.Browseable = new UAEndpointBrowseable(easyUAClient1).TypeMatch(new HashSet<Type>
                {
                    typeof(HostBrowseNode)
                });

            // The single-path handling after ShowDialog relies on this being false.
            _browseNodesForm.MultiSelect = false;
            _browseNodesForm.CurrentPath = rootNodes;
            _browseNodesForm.MinimumLevel = 1;
            _browseNodesForm.NodePresentation = new UAEndpointNodePresentation();
            // Cleared on every run so a selection from an earlier run does not carry over.
            _browseNodesForm.SelectedNodePaths = Enumerable.Empty<IEnumerable<object>>();
            _browseNodesForm.BrowsePresentation = new UAEndpointBrowsePresentation
            {
                DiscoveryHost = DiscoveryHost
            };
            // A new options object is built on each run.
            _browseNodesForm.Options = CreateControlOptions();

            // Show the form and handle results
            if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
                return false;

            // Expects one selected path whose last node is a UAEndpointBrowseNode. Any other node
            // type makes this cast throw InvalidCastException.
            var endpointBrowseNode = (UAEndpointBrowseNode)
                _browseNodesForm.SelectedNodePaths.NonNullSingle().NonNullLast();

            // Outputs change only on OK. After a cancel, both keep their previous values.
            ApplicationElement = endpointBrowseNode.ApplicationElement;
            EndpointDescriptor = endpointBrowseNode.EndpointDescriptor;
            return true;
        }

        /// <summary>
        /// Returns a value indicating whether the serialization process should serialize the value
        /// for the <see cref="EndpointDescriptor" /> property.
        /// </summary>
        /// <returns>If <see cref="EndpointDescriptor" /> should be persisted, true; otherwise, false.</returns>
        protected bool ShouldSerializeEndpointDescriptor()
        {
            return EndpointDescriptor != new UAEndpointDescriptor();
        }

        /// <summary>
        /// Construction actions common for all constructors.
        /// </summary>
        private void Construct()
        {
            InitializeComponent();
            ResetArguments();
        }

        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            return new BrowseNodesControlOptions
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
                ToolBarLocation = BrowseNodesToolBarLocation.TopRight,
                ShowStatusInformation = true,
                ToolBarVerticalHeight = 33,
                FormInformationBoxHeight = 29,
                NodeInformationBoxHeight = 107,
            };
        }

        /// <summary>
        /// Resets all arguments to their initial state.
        /// </summary>
        private void ResetArguments()
        {
            DiscoveryHost = DefaultDiscoveryHost;
            ResetEndpointDescriptor();
            ApplicationElement = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If true, managed resources are disposed as well.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns easyUAClient1, so disposing it also disposes the client.
                if (components != null)
                    components.Dispose();
                _browseNodesForm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            //
            // UAEndpointDialog
            //
            easyUAClient1 = new EasyUAClient(components);
        }

        #endregion Private Methods

        #region Private Fields

        /// <summary>
        /// Contains default value for <see cref="DiscoveryHost"/>.
        /// </summary>
        public const string DefaultDiscoveryHost = "localhost";

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _discoveryHost;

        /// <summary>
        /// One form per component, reused by every RunDialog call, so its size and position carry
        /// across runs. It is excluded from serialization.
        /// </summary>
        [NotNull, NonSerialized]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        [CanBeNull]
        private IContainer components;

        [NotNull]
        private EasyUAClient easyUAClient1;

        /// <summary>
        /// Never null after construction, because ResetArguments always assigns a new descriptor.
        /// </summary>
        private UAEndpointDescriptor _endpointDescriptor;

        #endregion Private Fields

        Type _UAEndpointDialog.GetType()
        {
            return base.GetType();
        }

        object _UAEndpointDialog.Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; }
        }

        DialogResult _UAEndpointDialog.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        string _UAEndpointDialog.SizeFactorName
        {
            get { return SizeFactorName; }
            set { SizeFactorName = value; }
        }
    }
}
