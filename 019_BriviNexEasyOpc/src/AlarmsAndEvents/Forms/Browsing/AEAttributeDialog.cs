/*
 * Puts up a modal node-browsing window so the user can pick one or more alarms-and-events
 * attributes under one event category of one server, and hands the picks back as attribute IDs and
 * attribute elements. Callers set ServerDescriptor, CategoryId and optionally AttributeIds, then
 * call ShowDialog, which reaches RunDialog. RunDialog turns the IDs into category/attribute node
 * paths, configures and shows the shared browse form, and on OK rebuilds both output collections
 * from the selected paths. A COM interface exposes the same state as 32-bit values. Construction
 * and Reset both go through ResetArguments, so the input and output collections are non-null
 * before any property is read.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;
using BriviNex.EasyOpc.AlarmsAndEvents.Browsing;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing.Extensions;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Testing;

#endregion

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Implements the COM interface explicitly, so COM clients see int-typed IDs while .NET callers
    /// use the long-typed public properties.
    /// </summary>
    [Designable]
    [ComDefaultInterface(typeof(_AEAttributeDialog)),
    ComVisible(true),
    ClassInterface(ClassInterfaceType.None),
    ToolboxBitmap(typeof(AEAttributeDialog)),
    ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409"),
    Description("Displays a dialog box from which the user can select OPC-A&amp;E event attributes."),
    Guid("E88F9177-F957-4612-94FA-DF9DCEA09779")]
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    public class AEAttributeDialog : SizableCommonDialog, _AEAttributeDialog
    {
        #region Constants

        /// <summary>
        /// Default value of the <b>AttributeId</b> property.
        /// </summary>
        public const long DefaultAttributeId = 0;

        /// <summary>
        /// Default value of the <see cref="MultiSelect" /> property.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public const bool DefaultMultiSelect = true;

        /// <summary>
        /// Default value of the <b>EventCategoryId</b> property.
        /// </summary>
        public const long DefaultCategoryId = 0;

        #endregion

        #region Public Construction

        /// <summary>
        ///    Initializes a new instance of the <see cref="AEAttributeDialog" />
        ///    class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEAttributeDialog()
        {
            // The field initializers have already set _multiSelect and created the browse form, so
            // only the designer parts and argument defaults remain to set up.
            Construct();
        }

        /// <summary>
        ///    Initializes a new instance of the <see cref="AEAttributeDialog" />
        ///    class with the specified container.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public AEAttributeDialog([NotNull] IContainer container)
        {
            // Validate arguments
            Contract.Requires<ArgumentNullException>(container != null, "container");

            _multiSelect = true;
            _browseNodesForm = new BrowseNodesForm();
            Construct();
            // Registration comes after Construct, so the container only ever holds a fully
            // initialized dialog and disposes it along with its other components.
            container.Add(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Determines whether the dialog allows the user to select multiple attributes as output.
        /// </summary>
        [DefaultValue(true)]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [Category("Mode")]
        [Description("Determines whether the dialog allows the user to select multiple attributes as output.")]
        public bool MultiSelect
        {
            // Read by RunDialog on each run and copied to the browse form. ResetArguments does not
            // touch it, so it survives Reset.
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        /// <summary>
        /// Store for the <see cref="MultiSelect" /> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _multiSelect = true;

        /// <summary>
        /// Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [DefaultValue(typeof(ServerDescriptor), "")]
        [Category("Inputs")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
        public ServerDescriptor ServerDescriptor
        {
            // Starts as ServerDescriptor.Null after ResetArguments. It is passed to every node
            // path and to the browse presentation, so it selects the server that is browsed.
            get { return _serverDescriptor; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _serverDescriptor = value;
            }
        }

        /// <summary>
        /// Event category ID.
        /// </summary>
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(UInt32.MaxValue - 1L)]
        [DefaultValue(DefaultCategoryId)]
        [Description("Event category ID.")]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(UInt32.MaxValue + 1L, typeof(ArgumentOutOfRangeException))]
        [Editor("BriviNex.EasyOpc.Design.AlarmsAndEvents.AECategoryEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        [InvalidValue(Int64.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int64.MaxValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue((long) UInt32.MaxValue)]
        [InvalidValue(-1000 - 1000, typeof(ArgumentOutOfRangeException))]
        [ValidValue(99999999L)]
        [ValidValue(1000L)]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [Category("Inputs")]
        public long CategoryId
        {
            get { return _categoryId; }
            set
            {
                // The attributes above list 0, 1000 and UInt32.MaxValue as accepted and -1 and
                // UInt32.MaxValue + 1 as rejected, so the value must fit an unsigned 32-bit ID.
                Contract.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidCategoryId(value), "value");
                _categoryId = value;
            }
        }

        /// <summary>
        /// Store for the <see cref="CategoryId" /> property.
        /// </summary>
        private long _categoryId;

        /// <summary>
        /// Event attribute ID.
        /// </summary>
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [DefaultValue(DefaultAttributeId)]
        [Category("Inputs/Outputs")]
        [Description("Event attribute ID.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(Int64.MaxValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue((long) UInt32.MaxValue)]
        [Editor("BriviNex.EasyOpc.Design.AlarmsAndEvents.AEAttributeEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof(System.Drawing.Design.UITypeEditor))]
        [InvalidValue(Int64.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1000L)]
        [ValidValue(99999999L)]
        [ValidValue(UInt32.MaxValue - 1L)]
        [InvalidValue(-1000 - 1000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(UInt32.MaxValue + 1L, typeof(ArgumentOutOfRangeException))]
        public long AttributeId
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return AttributeIds.SoloElementOrValue(DefaultAttributeId); }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidAttributeId(value), "value");
                // Replaces the collection instead of clearing it, so a collection a caller got
                // earlier keeps its contents. Example: setting 42 leaves AttributeIds as {42},
                // while setting 0 leaves it empty, because 0 means no attribute.
                AttributeIds = new Collection<long>();
                if (value != DefaultAttributeId)
                    AttributeIds.Add(value);
            }
        }

        /// <summary>
        /// A collection of attribute Ids.
        /// </summary>
        [Description("A collection of attribute Ids.")]
        [Category("Inputs/Outputs")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public Collection<long> AttributeIds
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return _attributeIds; }
            set
            {
                // Null is rejected so that RunDialog, AttributeId and the COM view can enumerate
                // the collection without checks. The caller's collection is kept as is, not
                // copied.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _attributeIds = value;
            }
        }

        /// <summary>
        /// Contains information gathered about an OPC event attribute.
        /// </summary>
        [Description("Contains information gathered about an OPC event attribute.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("Outputs")]
        [DefaultValue(null)]
        public AEAttributeElement AttributeElement
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return AttributeElements.SoloElementOrDefault(); }
        }

        /// <summary>
        /// A collection of attribute elements.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Outputs")]
        [Description("A collection of attribute elements.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public AEAttributeElementCollection AttributeElements
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return _attributeElements; }
            // Only RunDialog and ResetAttributeElements assign this, so callers see it change only
            // after a run or a reset.
            private set { _attributeElements = value; }
        }

        /// <summary>
        /// Store for the <see cref="AttributeElements" /> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private AEAttributeElementCollection _attributeElements;

        /// <summary>
        /// Builds a new empty collection on every read, so each reset gets its own instance.
        /// </summary>
        [NotNull]
        private static AEAttributeElementCollection DefaultAttributeElements
        {
            get { return new AEAttributeElementCollection(); }
        }

        /// <summary>
        /// Resets the values of all arguments to a default state,
        /// in preparation for the dialog invocation.
        /// </summary>
        public override void Reset()
        {
            // Clears the server, the category and both collections, but leaves MultiSelect as it
            // was.
            ResetArguments();
        }

        #endregion

        #region _AEAttributeDialog Members

        /// <summary>
        /// COM callers get the dialog's ToString text as their display string.
        /// </summary>
        string _AEAttributeDialog.DisplayString
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return ToString(); }
        }

        int _AEAttributeDialog.AttributeId
        {
            // The unchecked cast keeps the low 32 bits. For example, an ID of 4294967295
            // (UInt32.MaxValue) reads as -1 over COM.
            get { return unchecked((int) AttributeId); }
            // Casting through uint undoes the getter's wrap. For example, -1 becomes 4294967295
            // before widening to long, so it passes the range check on AttributeId.
            set { AttributeId = unchecked((uint) value); }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        Int32Collection _AEAttributeDialog.AttributeIds
        {
            get
            {
                // Built from a new list on each read, so changes a COM client makes to the
                // returned collection do not reach AttributeIds.
                return new Int32Collection(AttributeIds.Select(l => unchecked((int) l)).ToList());
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // Each int is reinterpreted as unsigned before widening. For example, -2 becomes
                // 4294967294, so the whole 32-bit ID range round-trips through COM.
                AttributeIds = new Collection<long>(value.Select(i => (long) unchecked((uint) i)).ToList());
            }
        }

        int _AEAttributeDialog.CategoryId
        {
            get { return unchecked((int) CategoryId); }
            // Uses the same unsigned round trip as AttributeId, so the property's range check sees
            // a value from 0 to UInt32.MaxValue.
            set { CategoryId = unchecked((uint) value); }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Resets <see cref="AttributeIds" /> to the default value.
        /// </summary>
        protected void ResetAttributeIds()
        {
            // A new empty collection rather than Clear, so any collection a caller still holds is
            // left unchanged.
            AttributeIds = new Collection<long>();
        }

        /// <summary>
        /// Runs the dialog box with the specified owner window.
        /// </summary>
        /// <param name="hwndOwner">Handle of the owner window.</param>
        /// <returns>
        ///   <see langword="true" /> if the dialog was successfully run, <see langword="false" /> otherwise.
        /// </returns>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // The license check runs before the form is configured, so an unlicensed call never
            // shows any UI.
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            // The browse form is one reused instance. When no appearance refresh is needed, Manual
            // placement keeps the position the form had from its last run.
            _browseNodesForm.StartPosition = AppearanceNeedsRefresh
                ? FormStartPosition.WindowsDefaultLocation
                : FormStartPosition.Manual;
            if (AppearanceNeedsRefresh)
                _browseNodesForm.Size = new Size(535, 420).Multiply(SizeFactor);
            _browseNodesForm.MinimumSize = new Size(335, 315);
            _browseNodesForm.Browseable = new AEAttributeBrowseable(easyAEClient1).TypeMatch(new HashSet<Type> { typeof (AECategoryBrowseNode) });
            _browseNodesForm.MinimumLevel = 1;
            // MultiSelect is copied on every run, so changing it between runs takes effect next
            // time.
            _browseNodesForm.MultiSelect = MultiSelect;
            _browseNodesForm.NodePresentation = new CompositeNodePresentation
            {
                new AECategoryNodePresentation(),
                new AEAttributeNodePresentation()
            };
            // One two-level path (category, then attribute) is built for each ID already present,
            // so earlier picks appear preselected.
            _browseNodesForm.SelectedNodePaths = AttributeIds.Select(attributeId => MakeNodePath(attributeId));
            // When AttributeId is the default 0, the forFocus flag drops the attribute node and
            // focus lands on the category node alone. For example, AttributeIds {7} gives a focus
            // path of category then attribute 7, and an empty collection gives the category only.
            _browseNodesForm.CurrentPath = MakeNodePath(AttributeId, true);
            // The presentation is rebuilt with the current server and category, so changes to
            // those inputs between runs take effect.
            _browseNodesForm.BrowsePresentation = new AEAttributeBrowsePresentation(easyAEClient1,
                ServerDescriptor, CategoryId);
            _browseNodesForm.Options = CreateControlOptions();

            // On any result other than OK, both output collections keep their previous values, and
            // CommonDialog.ShowDialog reports Cancel.
            if (_browseNodesForm.ShowDialog(hwndOwner) != DialogResult.OK)
                return false;

            // Both outputs are replaced with new collections before filling, so a previous result
            // is not mixed in and callers holding old collections see no change.
            AttributeElements = new AEAttributeElementCollection();
            AttributeIds = new Collection<long>();

            foreach (var nodePath in _browseNodesForm.SelectedNodePaths)
            {
                // The last non-null element of each selected path is taken as the chosen attribute
                // node. A path ending in another node type would throw InvalidCastException here.
                var node = (AEAttributeBrowseNode) nodePath.NonNullLast();
                var attributeElement = node.AttributeElement;
                AttributeElements.Add(attributeElement);
                // Elements and IDs are added in the same loop, so index i in both collections
                // refers to the same selection.
                AttributeIds.Add(attributeElement.AttributeId);
            }
            return true;
        }

        /// <summary>
        /// Resets <see cref="AttributeElements" /> to the default value.
        /// </summary>
        protected void ResetAttributeElements()
        {
            AttributeElements = DefaultAttributeElements;
        }

        /// <summary>
        /// Returns a value indicating whether the <see cref="AttributeElements" /> property should be persisted.
        /// </summary>
        /// <returns>
        ///   <i>true</i> if the <see cref="AttributeElements" /> property should be persisted, <i>false</i> otherwise.
        /// </returns>
        protected bool ShouldSerializeAttributeElements()
        {
            return AttributeElements != DefaultAttributeElements;
        }

        /// <summary>
        /// Returns a value indicating whether the <see cref="AttributeIds" /> property should be persisted.
        /// </summary>
        /// <returns>
        ///   <i>true</i> if the <see cref="AttributeIds" /> property should be persisted, <i>false</i>
        ///   otherwise.
        /// </returns>
        protected bool ShouldSerializeAttributeIds()
        {
            // The IDs are persisted only when at least one ID is present, matching the empty
            // collection that ResetAttributeIds produces.
            return ((AttributeIds.Count != 0));
        }

        /// <summary>
        /// Gets the server families.
        /// </summary>
        /// <value>The server families.</value>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ServerFamilies ServerFamilies
        {
            get { return ServerFamilies.Ae10; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Performs the actual construction of the object.
        /// </summary>
        private void Construct()
        {
            // InitializeComponent must run first so easyAEClient1 exists before any run.
            // ResetArguments then fills the NotNull collections before any getter can return null.
            InitializeComponent();
            ResetArguments();
        }

        /// <summary>
        /// Creates the options for the browse node presentation control.
        /// </summary>
        /// <returns>The options for the browse node presentation control.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private BrowseNodesControlOptions CreateControlOptions()
        {
            // A new options object is built on each run, so the form never shares option state
            // between runs.
            var result = new BrowseNodesControlOptions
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
                ShowNodeInformationLabel = true,
                ShowNodeInformationBox = true,
                ToolBarLocation = BrowseNodesToolBarLocation.None,
                ShowStatusInformation = true,
                ToolBarVerticalHeight = 33,
                FormInformationBoxHeight = 42,
                NodeInformationBoxHeight = 16,
            };

            return result;
        }

        [NotNull]
        private IEnumerable<object> MakeNodePath(long attributeId, bool forFocus = false)
        {
            // The category node always comes first, built from the current ServerDescriptor and
            // CategoryId, so every path is rooted in the category being browsed.
            var result = new List<object>();
            // Add the category node
            result.Add(new AECategoryBrowseNode(ServerDescriptor, CategoryId));
            // Without forFocus, an attribute node is added even for ID 0, so each entry in
            // SelectedNodePaths stays two levels deep.
            if (!forFocus || attributeId != AEAttributeDialog.DefaultAttributeId)
                result.Add(new AEAttributeBrowseNode(ServerDescriptor, CategoryId, attributeId));
            return result;
        }

        /// <summary>
        /// Resets values of the input arguments to defaults.
        /// </summary>
        private void ResetArguments()
        {
            // Passes the non-null contract on ServerDescriptor while standing for "no server
            // chosen".
            ServerDescriptor = ServerDescriptor.Null;
            CategoryId = DefaultCategoryId;
            ResetAttributeIds();
            ResetAttributeElements();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <b>true</b> if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are disposed only on an explicit Dispose call, not from a finalizer,
            // which follows the standard disposal pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            easyAEClient1 = new EasyAEClient(components);
        }

        #endregion

        #region _AEAttributeDialog Members

        Type _AEAttributeDialog.GetType()
        {
            // Returns the runtime type of the dialog, so COM callers see the same type as .NET
            // callers.
            return base.GetType();
        }

        object _AEAttributeDialog.Tag
        {
            // The COM Tag is the CommonDialog Tag, so .NET and COM callers share one value.
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        DialogResult _AEAttributeDialog.ShowDialog(IWin32Window owner)
        {
            // Goes through CommonDialog.ShowDialog, which calls RunDialog and maps true to OK and
            // false to Cancel.
            return base.ShowDialog(owner);
        }

        string _AEAttributeDialog.SizeFactorName
        {
            get { return base.SizeFactorName; }
            // Forwards to the base class, so .NET and COM callers share the same size-factor
            // setting.
            set { base.SizeFactorName = value; }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Store for the <see cref="ServerDescriptor" /> property.
        /// </summary>
        private ServerDescriptor _serverDescriptor;

        /// <summary>
        /// Kept for the dialog's lifetime and reused by every RunDialog call, which is why its
        /// position and size can carry over between runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private readonly BrowseNodesForm _browseNodesForm = new BrowseNodesForm();

        /// <summary>
        /// Store for the <see cref="AttributeIds" /> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private Collection<long> _attributeIds;

        /// <summary>
        /// Set by InitializeComponent and disposed in Dispose. Null is allowed because Dispose
        /// checks for it.
        /// </summary>
        [CanBeNull]
        private IContainer components;

        #endregion

        /// <summary>
        /// Shared by the browseable and the browse presentation that each RunDialog run creates, so
        /// both reach the server through the same client.
        /// </summary>
        [NotNull]
        private EasyAEClient easyAEClient1;
    }
}
