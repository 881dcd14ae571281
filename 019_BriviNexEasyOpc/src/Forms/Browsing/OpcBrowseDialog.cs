using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComponentModel.Utilities;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Displays a dialog with various OPC "Classic" nodes (computers, servers, OPC-DA items, properties and access
    /// paths, OPC-A&amp;E areas, sources, categories, conditions and attributes) from which the user can select, as the
    /// <see cref="Mode"/> determines. The current node and the selection go into <see cref="InputsOutputs"/> and
    /// <see cref="Outputs"/>.
    /// </summary>
    [CLSCompliant(true)]
    [Description("Displays a dialog with various OPC nodes (elements) from which the user can select.")]
    [Guid("6E0B3A71-2C94-4D58-8F1A-94C7D2E35B06")]
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_OpcBrowseDialog))]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [BaseLib.Annotations.Designable]
    [ToolboxBitmap(typeof(OpcBrowseDialog))]
    public class OpcBrowseDialog : BrowseDialog, _OpcBrowseDialog, ISupportInitialize
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public OpcBrowseDialog()
        {
            Construct();
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OpcBrowseDialog([NotNull] IContainer container)
        {
            Contract.Requires<ArgumentNullException>(container != null, nameof(container));

            Construct();
            container.Add(this);
        }

        [Category("Browsing")]
        [Description("Determines the browsing mode.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public OpcBrowseMode Mode
        {
            get { return _mode; }
            private set { _mode = value; }
        }

        [Category("Browsing")]
        [Description("Contains inputs to the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public OpcBrowseInputs Inputs
        {
            get { return _inputs; }
            private set { _inputs = value; }
        }

        [Category("Browsing")]
        [Description("Contains inputs/outputs to/from the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public OpcBrowseInputsOutputs InputsOutputs
        {
            get { return _inputsOutputs; }
            private set { _inputsOutputs = value; }
        }

        [Category("Browsing")]
        [Description("Contains outputs from the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public OpcBrowseOutputs Outputs
        {
            get { return _outputs; }
            private set { _outputs = value; }
        }

        [Category("Browsing")]
        [DefaultValue(false)]
        [Description("Determines whether the underlying browseable data for this dialog will be simulated.")]
        public bool Simulated
        {
            get { return _simulated; }
            set
            {
                _simulated = value;
                // At design time the browse support is simulated whatever Simulated says, as in OpcBrowseControl.
                BrowseSupport.Simulated = LicenseManagerUtilities.IsDesigntimeMode() || value;
            }
        }

        /// <summary>
        /// Resets Inputs, InputsOutputs and Outputs, but leaves Mode and Simulated as they are.
        /// </summary>
        public override void Reset()
        {
            ResetArguments();
        }

        public void BeginInit()
        {
            Reset();
        }

        public void EndInit()
        {
            // empty
        }

        string _OpcBrowseDialog.DisplayString => ToString();

        [NotNull]
        protected new OpcBrowseSupport BrowseSupport
        {
            // Construct always gives the base an OpcBrowseSupport.
            get { return (OpcBrowseSupport) base.BrowseSupport; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));
                base.BrowseSupport = value;
            }
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingDialogs");

            return base.RunDialog(hwndOwner);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void RetrieveResults(BrowseNodesForm browseNodesForm)
        {
            Contract.Requires<ArgumentNullException>(browseNodesForm != null, nameof(browseNodesForm));

            base.RetrieveResults(browseNodesForm);

            OpcBrowseNodeDescriptor nodeDescriptor;
            OpcBrowseNodeElement nodeElement;
            BrowseSupport.RetrieveNode(browseNodesForm.CurrentPath, out nodeDescriptor, out nodeElement);
            InputsOutputs.CurrentNodeDescriptor = nodeDescriptor;
            Outputs.CurrentNodeElement = nodeElement;

            // Fills the existing collections, as OpcBrowseControl does.
            BrowseSupport.RetrieveNodes(browseNodesForm.SelectedNodePaths, InputsOutputs.SelectionDescriptors,
                Outputs.SelectionElements);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void SetupForm(BrowseNodesForm browseNodesForm, bool refreshAppearance)
        {
            Contract.Requires<ArgumentNullException>(browseNodesForm != null, nameof(browseNodesForm));

            base.SetupForm(browseNodesForm, refreshAppearance);

            if (refreshAppearance)
                browseNodesForm.Size = new Size(800, 600).Multiply(SizeFactor);
            browseNodesForm.MinimumSize = new Size(480, 320);
        }

        protected void ResetInputs()
        {
            Inputs = OpcBrowseInputs.Default;
        }

        protected bool ShouldSerializeInputs()
        {
            return Inputs != OpcBrowseInputs.Default;
        }

        protected void ResetInputsOutputs()
        {
            InputsOutputs = OpcBrowseInputsOutputs.Default;
        }

        protected bool ShouldSerializeInputsOutputs()
        {
            return InputsOutputs != OpcBrowseInputsOutputs.Default;
        }

        protected void ResetMode()
        {
            Mode = OpcBrowseMode.Default;
        }

        protected bool ShouldSerializeMode()
        {
            return Mode != OpcBrowseMode.Default;
        }

        protected void ResetOutputs()
        {
            Outputs = OpcBrowseOutputs.Default;
        }

        protected bool ShouldSerializeOutputs()
        {
            return Outputs != OpcBrowseOutputs.Default;
        }

        private void Construct()
        {
            InitializeComponent();

            // Mode and the arguments are set first: OpcBrowseSupport is built from them. Reset and BeginInit keep these
            // instances and reset their contents, so the browse support always sees the dialog's current objects.
            ResetMode();
            ResetArguments();

            var browseSupport = new OpcBrowseSupport(Mode, Inputs, InputsOutputs);
            browseSupport.Simulated = LicenseManagerUtilities.IsDesigntimeMode() || Simulated;
            BrowseSupport = browseSupport;
        }

        private void ResetArguments()
        {
            if (_inputs == null)
            {
                Inputs = OpcBrowseInputs.Default;
                InputsOutputs = OpcBrowseInputsOutputs.Default;
                Outputs = OpcBrowseOutputs.Default;
                return;
            }
            // The browse support holds these objects; they are reset in place.
            var defaultInputsOutputs = OpcBrowseInputsOutputs.Default;
            InputsOutputs.CurrentNodeDescriptor = defaultInputsOutputs.CurrentNodeDescriptor;
            InputsOutputs.SelectionDescriptors.Clear();
            var defaultOutputs = OpcBrowseOutputs.Default;
            Outputs.CurrentNodeElement = defaultOutputs.CurrentNodeElement;
            Outputs.SelectionElements.Clear();
            Inputs.EnabledServerFamilies = OpcBrowseInputs.DefaultEnabledServerFamilies;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Windows Form Designer generated code

        Type _OpcBrowseDialog.GetType()
        {
            return base.GetType();
        }

        object _OpcBrowseDialog.Tag
        {
            get => Tag;
            set => Tag = value;
        }

        System.Windows.Forms.DialogResult _OpcBrowseDialog.ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            return base.ShowDialog(owner);
        }

        #region Variables

        [CanBeNull]
        private IContainer components;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcBrowseInputs _inputs;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcBrowseInputsOutputs _inputsOutputs;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcBrowseMode _mode;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcBrowseOutputs _outputs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _simulated;

        #endregion Variables
    } // OpcBrowseDialog
}
