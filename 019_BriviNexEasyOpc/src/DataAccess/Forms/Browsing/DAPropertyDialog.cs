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
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.AddressSpace;
using BriviNex.EasyOpc.DataAccess.Browsing;

namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
	/// <summary>Displays a dialog box from which the user can select an OPC Data Access property.</summary>
	/// <seealso href="afaf6bd2-5d99-481c-91a3-85b1e2764ecd">Class DAPropertyDialog</seealso>
	[CLSCompliant(true)]
	[ToolboxBitmap(typeof(DAPropertyDialog))]
	[ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Description("Displays a dialog box from which the user can select an OPC Data Access property.")]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase", Justification = "Construct does not depend on derived class design")]
	[ComDefaultInterface(typeof(_DAPropertyDialog))]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Designable]
	[Guid("AF3A7D04-C2CB-4BCF-97DA-11AAFC09B004")]
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible", Justification="")]
	public class DAPropertyDialog : SizableCommonDialog, _DAPropertyDialog
	{
		#region Construction and destruction

		/// <summary>
		/// A default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAPropertyDialog()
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
		public DAPropertyDialog([NotNull] IContainer container)
		{
			Contract.Requires<ArgumentNullException>(container != null, "container");

			// The designer constructor assigns its own BrowseNodesForm in place of the one from
			// the field initializer, then runs the same Construct() as the default constructor
			// before registering with the container.
			_browseNodesForm = new BrowseNodesForm();
			Construct();
			container.Add(this);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// The default value for property <see cref="NodeDescriptor"/>.
		/// This is identification of "no node".
		/// </summary>
		[NotNull]
		public static DANodeDescriptor DefaultNodeDescriptor
		{
			get { return DANodeDescriptor.Null; }
		}

		/// <summary>
		/// The default value for property <see cref="PropertyDescriptor"/>.
		/// This is identification of "no property".
		/// </summary>
		[NotNull]
		public static DAPropertyDescriptor DefaultPropertyDescriptor
		{
			get { return DAPropertyDescriptor.Null; }
		}

		/// <summary>
		/// Gets or sets OPC server where the OPC item is located.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Category("Inputs")]
		[DefaultValue(typeof(ServerDescriptor), "")]
		[Description("Gets or sets OPC server where the OPC item is located.")]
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
		/// Gets or sets the OPC node (usually given by its Item ID) that is to be browsed for OPC properties.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Category("Inputs")]
		[Description("Gets or sets the OPC node (usually given by its Item ID) that is to be browsed for OPC properties.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public DANodeDescriptor NodeDescriptor
		{
			[DebuggerStepThrough]
			get { return nodeDescriptor; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				nodeDescriptor = value;
			}
		}

		/// <summary>
		/// The identification assigned by the OPC server to the property.
		/// </summary>
		[Category("Inputs/Outputs")]
		[Description("The identification assigned by the OPC server to the property.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		public DAPropertyDescriptor PropertyDescriptor
		{
			[DebuggerStepThrough]
			get { return propertyDescriptor; }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");
				propertyDescriptor = value;
			}
		}

		/// <summary>
		/// Gets the information about the OPC property selected in the dialog box.
		/// </summary>
		[Category("Outputs")]
		[DefaultValue(null)]
		[RefreshProperties(RefreshProperties.All)]
		[Description("Gets the information about the OPC property selected in the dialog box.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DAPropertyElement PropertyElement { get; private set; }
		string _DAPropertyDialog.DisplayString
		{
			[DebuggerStepThrough]
			get { return ToString(); }
		}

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

		#region ShowDialog(), RunDialog()

		/// <summary>
		/// Implementation starting the actual modal dialog box.
		/// </summary>
		/// <param name="hwndOwner">Handle of the owner window.</param>
		/// <returns>True if user clicked OK, False in any other case.</returns>
		protected override bool RunDialog(IntPtr hwndOwner)
		{
			// The licence option is checked before the form is prepared or shown, so nothing of
			// the browse form is touched for an unlicensed run.
			EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

			// Current node paths
			var nodePaths = new List<object>
			{
				new DANodeBrowseNode(ServerDescriptor, NodeDescriptor),
			};

			// currentPath is the same list object as nodePaths, so the Add below extends it. The
			// path is the node alone, or the node followed by the preselected property.
			List<object> currentPath = nodePaths;
			// A property is preselected only when one has been given; DefaultPropertyDescriptor
			// (Null) starts the browse at the node level only.
			if (!PropertyDescriptor.IsNull)
				currentPath.Add(new DAPropertyBrowseNode(ServerDescriptor, NodeDescriptor, PropertyDescriptor));

			// Prepare
			_browseNodesForm.StartPosition = AppearanceNeedsRefresh ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual;
			// The size is set only when the appearance needs a refresh; otherwise the form keeps
			// its last size and, with Manual start position, its last location. For example, a
			// SizeFactor of 1.5 gives 1080 x 720.
			if (AppearanceNeedsRefresh)
				_browseNodesForm.Size = new Size(720, 448).Multiply(SizeFactor);
			_browseNodesForm.MinimumSize = new Size(305, 300);

			// The browseable is restricted by type to DANodeBrowseNode, which matches the first
			// element of the current path.
			_browseNodesForm.Browseable = new DAPropertyBrowseable(easyDAClient1).TypeMatch(
				new HashSet<Type>{typeof(DANodeBrowseNode)});
			// Single selection is required, because the result below is read with NonNullSingle.
			_browseNodesForm.MultiSelect = false;
			_browseNodesForm.CurrentPath = currentPath;
			_browseNodesForm.MinimumLevel = 1;
			_browseNodesForm.NodePresentation = new CompositeNodePresentation
			{
				new DAItemNodePresentation(),
				new DAPropertyNodePresentation()
			};

			// The selection is cleared so that a node picked in an earlier run of this reused form
			// is not returned again.
			_browseNodesForm.SelectedNodePaths = Enumerable.Empty<IEnumerable<object>>();
			_browseNodesForm.BrowsePresentation = new DAPropertyBrowsePresentation(ServerDescriptor, NodeDescriptor);
			_browseNodesForm.Options = CreateControlOptions();

			// Run the form
			if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
			{
				// On cancel, PropertyElement and PropertyDescriptor keep the values they had
				// before the dialog was shown.
				return false;
			}

			// There is exactly one selected path, and its last element is the chosen node. The
			// cast below throws InvalidCastException if that node is not an IDAPropertyBrowseNode.
			var nodePath = _browseNodesForm.SelectedNodePaths.NonNullSingle().NonNullLast();
			var node = (IDAPropertyBrowseNode)nodePath;
			// Use public property to invoke attribute-based validation
			PropertyElement = node.PropertyElement;
			// This goes through the public setter, so a null descriptor from the node fails its
			// contract instead of being stored.
			PropertyDescriptor = node.PropertyDescriptor;
			return true;
		}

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
				ListAllowAllViews = true,
				ShowImagesInNodesList = true,
				ShowImagesInNodesTree = false,
				ShowImagesInSelectedNodesList = false,
				ToolBarLocation = BrowseNodesToolBarLocation.Bottom,
				ShowNodeInformationBox = true,
				ShowStatusInformation = true,
				ToolBarVerticalHeight = 33,
				FormInformationBoxHeight = 42,
				NodeInformationBoxHeight = 29,
			};
			return options;
		}

		/// <summary>
		/// Resets the input properties.
		/// </summary>
		private void ResetArguments()
		{
			// The inputs go through their setters, so the null contracts apply. The Null
			// descriptors mean "no node" and "no property" rather than null references.
			ServerDescriptor = ServerDescriptor.Null;
			NodeDescriptor = DefaultNodeDescriptor;
			PropertyDescriptor = DefaultPropertyDescriptor;
			// A null PropertyElement marks that no property has been selected since the last
			// reset.
			PropertyElement = null;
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
				// components is null only if InitializeComponent has not run, so the check guards
				// disposal of a partly constructed dialog.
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
			easyDAClient1 = new EasyDAClient(components);

		}

		[CanBeNull]
		private System.ComponentModel.IContainer components;

		#endregion

		// Private & protected methods

		Type _DAPropertyDialog.GetType()
		{
			return base.GetType();
		}

		object _DAPropertyDialog.Tag
		{
			get { return Tag; }
			set { Tag = value; }
		}

		DialogResult _DAPropertyDialog.ShowDialog(IWin32Window owner)
		{
			return ShowDialog(owner);
		}

		string _DAPropertyDialog.SizeFactorName
		{
			get { return base.SizeFactorName; }
			set { base.SizeFactorName = value; }
		}

		protected bool ShouldSerializeNodeDescriptor()
		{
			// The designer serializes NodeDescriptor only when it differs from the "no node"
			// default.
			return NodeDescriptor != DefaultNodeDescriptor;
		}

		protected void ResetNodeDescriptor()
		{
			NodeDescriptor = DefaultNodeDescriptor;
		}

		protected bool ShouldSerializePropertyDescriptor()
		{
			// The designer serializes PropertyDescriptor only when it differs from the "no
			// property" default.
			return PropertyDescriptor != DefaultPropertyDescriptor;
		}

		protected void ResetPropertyDescriptor()
		{
			PropertyDescriptor = DefaultPropertyDescriptor;
		}

		// NB: Make sure to declare as instance member, because the Forms Designer does not correctly
		// handle static properties with ShouldSerializeXyz() method.
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private ServerFamilies ServerFamilies
		{
			[DebuggerStepThrough]
			get { return ServerFamilies.DataAccess; }
		}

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

			// The inputs are reset after InitializeComponent, so every dialog starts with non-null
			// descriptors and no selected PropertyElement.
			ResetArguments();
		}

		// Private fields

		[NotNull]
		private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

		[NotNull]
		private EasyDAClient easyDAClient1;

		private ServerDescriptor _serverDescriptor;

		private DANodeDescriptor nodeDescriptor;

		private DAPropertyDescriptor propertyDescriptor;

	}
}
