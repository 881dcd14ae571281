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
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Browsing;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
	/// <summary>
	/// Displays a dialog box from which the user can select an OPC Data Access item (or several, with
	/// <see cref="MultiSelect"/>) in the address space of the server given by <see cref="ServerDescriptor"/>.
	/// </summary>
	[CLSCompliant(true)]
	[ToolboxBitmap(typeof(DAItemDialog))]
	[ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Description("Displays a dialog box from which the user can select an OPC Data Access item.")]
	[ComDefaultInterface(typeof(_DAItemDialog))]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Designable]
	[Guid("3D7F5E20-8B41-4A96-B2C3-6E1D0F9A7C58")]
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	public class DAItemDialog : SizableCommonDialog, _DAItemDialog
	{
		/// <summary>
		/// Default value for the <see cref="MultiSelect"/> property.
		/// </summary>
		public const bool DefaultMultiSelect = false;

		#region Construction and destruction

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemDialog()
		{
			Construct();
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemDialog([NotNull] IContainer container)
		{
			Contract.Requires<ArgumentNullException>(container != null, "container");

			Construct();
			container.Add(this);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Default value of the <see cref="NodeDescriptor"/> property.
		/// </summary>
		[NotNull]
		public static DANodeDescriptor DefaultNodeDescriptor
		{
			get { return DANodeDescriptor.Null; }
		}

		/// <summary>
		/// Determines whether the dialog allows the user to select multiple nodes as output.
		/// </summary>
		[Category("Mode")]
		[DefaultValue(DefaultMultiSelect)]
		[Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
		public bool MultiSelect { get; set; }

		/// <summary>
		/// Gets or sets OPC server that is to be browsed for OPC items.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Category("Inputs")]
		[DefaultValue(typeof(ServerDescriptor), "")]
		[Description("Gets or sets OPC server that is to be browsed for OPC items.")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public ServerDescriptor ServerDescriptor
		{
			[DebuggerStepThrough]
			get { return _serverDescriptor; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				_serverDescriptor = value;
			}
		}

		/// <summary>
		/// Contains information necessary to identify an OPC Data Access node, such as its Item Id: the one node given
		/// or selected; an empty descriptor when there is none or more than one.
		/// </summary>
		[Category("Inputs/Outputs")]
		[Description("Contains information necessary to identify an OPC Data Access node, such as its Item Id.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DANodeDescriptor NodeDescriptor
		{
			get { return NodeDescriptors.SoloElementOrValue(DefaultNodeDescriptor); }
			set { NodeDescriptors = (value == null) ? new DANodeDescriptor[0] : new[] { value }; }
		}

		/// <summary>
		/// Contains information necessary to identify the OPC Data Access nodes given or selected.
		/// </summary>
		[Category("Inputs/Outputs")]
		[Description("Array of node descriptor objects.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[NotNull]
		public DANodeDescriptor[] NodeDescriptors
		{
			get { return _nodeDescriptors; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				_nodeDescriptors = value;
			}
		}

		/// <summary>
		/// Gets the information about the OPC item selected in the dialog box (null when there is none or more than one).
		/// </summary>
		[Category("Outputs")]
		[Description("Gets the information about the OPC item selected in the dialog box.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[CanBeNull]
		public DANodeElement NodeElement
		{
			get { return NodeElements.SoloElementOrDefault(); }
		}

		/// <summary>
		/// Gets the information about the OPC items selected in the dialog box.
		/// </summary>
		[Category("Outputs")]
		[Description("Gets the information about the OPC items selected in the dialog box.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[NotNull]
		public DANodeElement[] NodeElements { get; private set; }

		#endregion

		#region "Universal API"

		public override void Reset()
		{
			ResetArguments();
		}

		#endregion

		#region RunDialog()

		protected override bool RunDialog(IntPtr hwndOwner)
		{
			EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

			// The path starts at the root of the server's address space, and goes down to the node given, when its
			// browse path is known.
			var currentPath = new List<object> { new DANodeBrowseNode(ServerDescriptor, DANodeDescriptor.Root) };
			var browsePath = NodeDescriptor.BrowsePath;
			if (browsePath != null)
				currentPath.AddRange(DANodeElement.MakePathElements(browsePath.BrowseNames)
					.Select(element => (object)new DANodeBrowseNode(ServerDescriptor, element, element)));

			_browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
			if (AppearanceNeedsRefresh)
				_browseNodesForm.Size = new Size(720, 480).Multiply(SizeFactor);
			_browseNodesForm.MinimumSize = new Size(440, 360);

			_browseNodesForm.Browseable = new DANodeBrowseable(easyDAClient1).TypeMatch(
				new HashSet<Type> { typeof(DANodeBrowseNode) });
			_browseNodesForm.MultiSelect = MultiSelect;
			// Only items (nodes with a value) can be selected.
			_browseNodesForm.SelectableFilter = node => (node as IDANodeBrowseNode)?.NodeElement?.IsItem ?? false;
			_browseNodesForm.CurrentPath = currentPath;
			_browseNodesForm.MinimumLevel = 1;
			_browseNodesForm.NodePresentation = new DAItemNodePresentation();
			_browseNodesForm.SelectedNodePaths = Enumerable.Empty<IEnumerable<object>>();
			_browseNodesForm.BrowsePresentation = new DAItemBrowsePresentation(ServerDescriptor);
			_browseNodesForm.Options = CreateControlOptions();

			if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
				return false;

			var nodes = _browseNodesForm.SelectedNodePaths
				.Select(path => (IDANodeBrowseNode)path.NonNullLast())
				.ToList();
			NodeElements = nodes.Select(node => node.NodeElement).Where(element => element != null).ToArray();
			NodeDescriptors = nodes.Select(node => node.NodeDescriptor).ToArray();
			return true;
		}

		[NotNull]
		private BrowseNodesControlOptions CreateControlOptions()
		{
			return new BrowseNodesControlOptions
			{
				ShowFormInformationBox = true,
				ShowTreeWithBranches = true,
				ShowListWithLeaves = true,
				ShowSelectedNodesList = MultiSelect,
				ShowBranchesFilter = true,
				ShowLeavesFilter = true,
				ShowImagesInNodesList = true,
				ShowImagesInNodesTree = true,
				ShowImagesInSelectedNodesList = true,
				ShowNodeInformationBox = true,
				ShowStatusInformation = true,
				ListAllowAllViews = true,
				ToolBarLocation = BrowseNodesToolBarLocation.Top,
				BranchesFilterLocation = BrowseNodesFilterLocation.Below,
				LeavesFilterLocation = BrowseNodesFilterLocation.Below,
				TreeBoxWidth = -50,
				ListBoxWidth = -50,
			};
		}

		private void ResetArguments()
		{
			ServerDescriptor = ServerDescriptor.Null;
			NodeDescriptors = new DANodeDescriptor[0];
			NodeElements = new DANodeElement[0];
		}

		#endregion

		#region _DAItemDialog Members

		string _DAItemDialog.DisplayString
		{
			[DebuggerStepThrough]
			get { return ToString(); }
		}

		Type _DAItemDialog.GetType()
		{
			return base.GetType();
		}

		object _DAItemDialog.Tag
		{
			get { return Tag; }
			set { Tag = value; }
		}

		DialogResult _DAItemDialog.ShowDialog(IWin32Window owner)
		{
			return ShowDialog(owner);
		}

		string _DAItemDialog.SizeFactorName
		{
			get { return base.SizeFactorName; }
			set { base.SizeFactorName = value; }
		}

		object[] _DAItemDialog.NodeDescriptors
		{
			// COM clients get a copy; they assign an array back to change it.
			get { return NodeDescriptors.Cast<object>().ToArray(); }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				NodeDescriptors = value.Cast<DANodeDescriptor>().ToArray();
			}
		}

		object[] _DAItemDialog.NodeElements
		{
			get { return NodeElements.Cast<object>().ToArray(); }
		}

		void _DAItemDialog.SetNodeDescriptors(ref DANodeDescriptor[] nodeDescriptors)
		{
			Contract.Requires<ArgumentNullException>(nodeDescriptors != null, "nodeDescriptors");
			NodeDescriptors = nodeDescriptors;
		}

		#endregion

		#region Code for visual designer

		protected bool ShouldSerializeNodeDescriptor()
		{
			return NodeDescriptor != DefaultNodeDescriptor;
		}

		protected void ResetNodeDescriptor()
		{
			NodeDescriptor = DefaultNodeDescriptor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				_browseNodesForm.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			easyDAClient1 = new EasyDAClient(components);
		}

		[CanBeNull]
		private IContainer components;

		#endregion

		private void Construct()
		{
			InitializeComponent();
			ResetArguments();
		}

		[NotNull]
		private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

		[NotNull]
		private EasyDAClient easyDAClient1;

		[NotNull]
		private ServerDescriptor _serverDescriptor;

		[NotNull]
		private DANodeDescriptor[] _nodeDescriptors;
	} // DAItemDialog
}
