using System;
using System.Collections.Generic;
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
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents;
using BriviNex.EasyOpc.Browsing;
using BriviNex.EasyOpc.DataAccess;

namespace BriviNex.EasyOpc.Forms.Browsing
{
	/// <summary>Displays a dialog box from which the user can select an OPC "Classic" server.</summary>
	/// <seealso href="96c82840-08c7-48bf-a785-f27c9fa81ddc">Class ServerDialog</seealso>
	[ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Description("Displays a dialog box from which the user can select an OPC \"Classic\" server.")]
	[ToolboxBitmap(typeof(OpcServerDialog))]
	[CLSCompliant(true)]
	[ComDefaultInterface(typeof(_OpcServerDialog))]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Designable]
	[Guid("DF678162-A326-4BDF-9427-914A44C51FD2")]
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification="")]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "Construct does not depend on derived class design")]
	public class OpcServerDialog : SizableCommonDialog, _OpcServerDialog
	{
		/// <summary>
		/// The default value for property <see cref="Location"/>, is empty string.
		/// </summary>
		public const string DefaultLocation = "";

		/// <summary>
		/// The default value for property <see cref="ServerClass"/>, is empty string.
		/// </summary>
		public const string DefaultServerClass = "";

		/// <summary>
		/// The default value for property <see cref="ServerFamilies"/>.
		/// </summary>
		public const ServerFamilies DefaultServerFamilies = ServerFamilies.DataAccess | ServerFamilies.AlarmsAndEvents;

		/// <summary>
		/// The default value for property <see cref="Technologies"/>.
		/// </summary>
		public const OpcTechnologies DefaultTechnologies = OpcTechnologies.Com | OpcTechnologies.Xml | OpcTechnologies.Web;

		/// <summary>
		/// The default value for property <see cref="UrlString"/>, is "opcda:".
		/// </summary>
		public const string DefaultUrlString = "opcda:";

		#region Construction and destruction

		/// <summary>
		/// A default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public OpcServerDialog()
		{
			Construct();
		}

		/// <summary>
		/// A constructor for integration with Windows Forms designer.
		/// </summary>
		/// <remarks>
		/// Do not use this constructor in code unless you have specific reason to do so.
		/// </remarks>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public OpcServerDialog([NotNull] IContainer container)
		{
			// The container is required, because the dialog adds itself to it once construction
			// has finished.
			Contract.Requires<ArgumentNullException>(container != null, "container");

			// The designer constructor assigns its own BrowseNodesForm in place of the one from
			// the field initializer, before running the shared construction.
			_browseNodesForm = new BrowseNodesForm();
			Construct();
			container.Add(this);
		}

		#endregion

		#region Public properties

		[NotNull]
		private static ServerDescriptor DefaultServerDescriptor
		{
			get { return ServerDescriptor.Null; }
		}

		/// <summary>
		/// The server family or families.
		/// </summary>
		[Category("Inputs")]
		[Description("The server family or families.")]
		[DefaultValue(OpcServerDialog.DefaultServerFamilies)]
		public ServerFamilies ServerFamilies { get; set; }

		/// <summary>
		/// The name of computer that is to be browsed for OPC servers.
		/// </summary>
		/// <remarks>
		/// This property refers to <see cref="ServerDescriptor"/>.<see cref="ServerDescriptor.Location"/> subproperty.
		/// </remarks>
		[Category("Inputs")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("The name of computer that is to be browsed for OPC servers.")]
		[Editor("BriviNex.BaseLib.Design.ComputerNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		public string Location
		{
			[DebuggerStepThrough]
			get { return ServerDescriptor.Location; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				ServerDescriptor.Location = value;
			}
		}

		/// <summary>
		/// Contains ProgID or {CLSID} of the OPC server.
		/// </summary>
		/// <remarks>
		/// This property refers to <see cref="ServerDescriptor"/>.<see cref="ServerDescriptor.ServerClass"/> subproperty.
		/// </remarks>
		[Category("Inputs/Outputs")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Contains ProgID or {CLSID} of the OPC server.")]
		[Editor("BriviNex.EasyOpc.Design.ServerClassEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
		public string ServerClass
		{
			[DebuggerStepThrough]
			get { return ServerDescriptor.ServerClass; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				// ServerClass is stored in the current ServerDescriptor, so it follows that
				// descriptor's replacement on reset.
				ServerDescriptor.ServerClass = value;
			}
		}

		/// <summary>
		/// A URL string of the resource.
		/// </summary>
		/// <remarks>
		/// This property refers to <see cref="ServerDescriptor"/>.<see cref="ServerDescriptor.UrlString"/> subproperty.
		/// </remarks>
		[Category("Inputs/Outputs")]
		[DefaultValue("opcda:")]
		[Description("A URL string of the resource.")]
		[SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[NotNull]
		public string UrlString
		{
			[DebuggerStepThrough]
			get { return ServerDescriptor.UrlString; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				// UrlString is stored in the current ServerDescriptor. It is the only part
				// RunDialog updates from the user's selection.
				ServerDescriptor.UrlString = value;
			}
		}

		/// <summary>
		/// Information about the OPC server selected in the dialog box.
		/// </summary>
		[Category("Outputs")]
		[DefaultValue(null)]
		[RefreshProperties(RefreshProperties.All)]
		[Description("Information about the OPC server selected in the dialog box.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ServerElement ServerElement { get; private set; }

		/// <summary>
		/// The OPC technology or technologies.
		/// </summary>
		[Category("Inputs")]
		[Description("The OPC technology or technologies.")]
		[DefaultValue(OpcServerDialog.DefaultTechnologies)]
		public OpcTechnologies Technologies { get; set; }

		#endregion

		#region "Universal API"

		/// <summary>
		/// Reset all input properties to default values.
		/// </summary>
		public override void Reset()
		{
			ResetArguments();
		}

		#endregion

		#region _OpcServerDialog interface

		string _OpcServerDialog.DisplayString
		{
			[DebuggerStepThrough]
			get { return ToString(); }
		}

		string _OpcServerDialog.Location
		{
			[DebuggerStepThrough]
			get { return Location; }
			// A null coming through the COM interface is mapped to the empty default, because the
			// public setter rejects null.
			set { Location = value ?? DefaultLocation; }
		}

		string _OpcServerDialog.ServerClass
		{
			[DebuggerStepThrough]
			get { return ServerClass; }
			// A null coming through the COM interface is mapped to the empty default, because the
			// public setter rejects null.
			set { ServerClass = value ?? DefaultServerClass; }
		}

		string _OpcServerDialog.UrlString
		{
			[DebuggerStepThrough]
			get { return UrlString; }
			// A null coming through the COM interface becomes the empty string, not
			// DefaultUrlString ("opcda:").
			set { UrlString = value ?? ""; }
		}

		Type _OpcServerDialog.GetType()
		{
			return base.GetType();
		}

		object _OpcServerDialog.Tag
		{
			get { return Tag; }
			set { Tag = value; }
		}

		DialogResult _OpcServerDialog.ShowDialog(IWin32Window owner)
		{
			return ShowDialog(owner);
		}

		string _OpcServerDialog.SizeFactorName
		{
			get { return base.SizeFactorName; }
			set { base.SizeFactorName = value; }
		}

		#endregion

		#region ShowDialog(), RunDialog()

		/// <summary>
		/// Implementation starting the actual modal dialog box.
		/// </summary>
		/// <param name="hwndOwner">Handle of the owner window.</param>
		/// <returns>True if user clicked OK, False in any other case.</returns>
		protected override bool RunDialog(IntPtr hwndOwner)
		{
			// The licence option is checked before any browse form state is prepared or shown.
			EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

			// Current node paths
			var nodePaths = new List<object>
			{
				new OpcComputerBrowseNode(Location, Technologies)
			};

			// currentPath is the same list as nodePaths. The path is the computer alone, or the
			// computer followed by the current server when a server descriptor is set.
			List<object> currentPath = nodePaths;
			// A Null ServerDescriptor, as left by ResetArguments, opens the browse at the computer
			// level with no server preselected.
			if (!ServerDescriptor.IsNull)
				currentPath.Add(new ServerBrowseNode(ServerDescriptor));

			// Prepare
			_browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
			if (AppearanceNeedsRefresh)
				_browseNodesForm.Size = new Size(545, 448).Multiply(SizeFactor);
			_browseNodesForm.MinimumSize = new Size(305, 375);

			// Both clients are passed in, and ServerFamilies decides which families are listed.
			// The browseable is restricted by type to ComputerBrowseNode, matching the root of the
			// path.
			_browseNodesForm.Browseable = new ServerBrowseable(ServerFamilies, easyDAClient1, easyAEClient1).TypeMatch(
				new HashSet<Type>{typeof(ComputerBrowseNode)});
			_browseNodesForm.MultiSelect = false;
			_browseNodesForm.CurrentPath = currentPath;
			_browseNodesForm.MinimumLevel = 1;
			_browseNodesForm.NodePresentation = new ServerNodePresentation();
			// The previous selection is cleared so that a stale result from an earlier run is not
			// returned.
			_browseNodesForm.SelectedNodePaths = Enumerable.Empty<IEnumerable<object>>();
			_browseNodesForm.BrowsePresentation = new ServerBrowsePresentation(Location,
				ServerFamilies);
			_browseNodesForm.Options = CreateControlOptions();

			// Run the form
			if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
			{
				// On cancel, ServerElement and ServerDescriptor keep their previous values.
				return false;
			}

			// Single selection guarantees one path, and its last element is the chosen server. The
			// cast throws InvalidCastException if that element is not a ServerBrowseNode.
			var nodePath = _browseNodesForm.SelectedNodePaths.NonNullSingle().NonNullLast();
			var node = (ServerBrowseNode)nodePath;
			ServerElement = node.ServerElement;
			// Only UrlString is copied back from the selection; the Location and ServerClass held
			// by ServerDescriptor are left as they were.
			ServerDescriptor.UrlString = node.ServerDescriptor.UrlString;
			return true;
		}

		[NotNull]
		private ServerDescriptor ServerDescriptor { get; set; }

		/// <summary>
		/// Creates the browse nodes control options.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private BrowseNodesControlOptions CreateControlOptions()
		{
			var options = new BrowseNodesControlOptions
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
				ToolBarLocation = BrowseNodesToolBarLocation.Bottom,
				ShowStatusInformation = true,
				ToolBarVerticalHeight = 33,
				FormInformationBoxHeight = 29,
				NodeInformationBoxHeight = 94,
			};
			return options;
		}

		/// <summary>
		/// Resets the input properties.
		/// </summary>
		private void ResetArguments()
		{
			ServerFamilies = DefaultServerFamilies;
			Technologies = DefaultTechnologies;
			// Replacing the descriptor also resets Location, ServerClass and UrlString, since all
			// three are read through it. ServerElement becomes null to mark that nothing has been
			// selected.
			ServerDescriptor = DefaultServerDescriptor;
			ServerElement = null;
		}

		#endregion

		#region Code for visual designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components is null only if InitializeComponent has not run, so disposal still
				// works on a partly constructed dialog.
				if (components != null)
					components.Dispose();
				_browseNodesForm.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support -- do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			easyDAClient1 = new BriviNex.EasyOpc.DataAccess.EasyDAClient(components);
			easyAEClient1 = new BriviNex.EasyOpc.AlarmsAndEvents.EasyAEClient(components);
		}

		#endregion

		private void Construct()
		{
			// The InitializeComponent() is necessary for background images and colors of components on Visual Studio
			// designer surface to appear. Description: "The InitializeComponent call is required to support
			// the Windows Form Designer. It can be modified using the Windows Form Designer.
			// Do not modify the contents of this method with the code editor." After double-clicking
			// the default event on any component on a form, InitializeComponent() is run.
			// Therefore, the InitializeComponent() must be called before any other user's initialization
			// code (in the constructor) is executed. Since InitializeComponent() seems to handle the
			// initialization of visual appearance correctly, the rest of the construction is handled in Construct().
			InitializeComponent();

			// The inputs are reset after InitializeComponent, so ServerDescriptor is never null
			// once construction finishes; the Location, ServerClass and UrlString getters rely on
			// that.
			ResetArguments();
		}

		[CanBeNull]
		private System.ComponentModel.IContainer components;

		[NotNull]
		private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

		[NotNull]
		private BriviNex.EasyOpc.DataAccess.EasyDAClient easyDAClient1;

		[NotNull]
		private BriviNex.EasyOpc.AlarmsAndEvents.EasyAEClient easyAEClient1;

	}

}
