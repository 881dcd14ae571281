/*
 * A designer-usable, COM-visible dialog component that lets the user pick OPC-UA nodes, built on
 * the base BrowseDialog. Construction resets Mode and the three argument objects, then creates a
 * UABrowseSupport from Mode, Inputs and InputsOutputs; the typed BrowseSupport property exposes
 * that object. When the browse form is set up, SetupForm sizes it. When the form returns,
 * RetrieveResults has the support object resolve the form's current path and selected paths,
 * storing descriptors in InputsOutputs and elements in Outputs. The Reset/ShouldSerialize pairs
 * let the designer persist only the values that differ from their defaults.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Drawing.Extensions;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;

#pragma warning disable 1591 // 'Missing XML comment for publicly visible type or member'
#pragma warning disable 3008 // 'identifier' is not CLS-compliant

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// COM clients see only the _UABrowseDialog interface because of ClassInterfaceType.None; the
    /// explicit members near the end of the class forward those calls to the base dialog.
    /// </summary>
    [CLSCompliantAttribute(true)]
    [Description("Displays a dialog with various OPC-UA nodes (elements) from which the user can select.")]
    [Guid("D5E91058-41DF-40D9-8DCC-795F166D0311")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.FormsToolboxItem, BriviNex.EasyOpcUAToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UABrowseDialog))]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [BaseLib.Annotations.Designable]
    [ToolboxBitmap(typeof(UABrowseDialog))]
    [System.Serializable]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public class UABrowseDialog : BrowseDialog, _UABrowseDialog, ISupportInitialize
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowseDialog()
        {
            // Both constructors share Construct, so a dialog is set up the same way whether or not
            // it is placed in a container.
            Construct();
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowseDialog([NotNull] System.ComponentModel.IContainer container)
        {
            Contract.Requires<ArgumentNullException>(container != null, nameof(container));

            Construct();
            // Adding to the container only after Construct hands the container a fully initialised
            // component, which the container will dispose along with itself.
            container.Add(this);
        }

        /// <summary>
        /// The setter is private, so the mode object is changed through its own members; Content
        /// visibility makes the designer serialize those nested values instead of replacing the
        /// object.
        /// </summary>
        [Category("Browsing")]
        [Description("Determines the browsing mode.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public UABrowseMode Mode
        {
            get { return _mode; }
            private set { _mode = value; }
        }

        [Category("Browsing")]
        [Description("Contains inputs to the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public UABrowseInputs Inputs
        {
            get { return _inputs; }
            private set { _inputs = value; }
        }

        [Category("Browsing")]
        [Description("Contains inputs/outputs to/from the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public UABrowseInputsOutputs InputsOutputs
        {
            get { return _inputsOutputs; }
            private set { _inputsOutputs = value; }
        }

        /// <summary>
        /// Hidden keeps the designer from writing results into code, and the backing field is
        /// NonSerialized, so outputs are never persisted with the dialog.
        /// </summary>
        [Category("Browsing")]
        [Description("Contains outputs from the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        public UABrowseOutputs Outputs
        {
            get { return _outputs; }
            private set { _outputs = value; }
        }

        /// <summary>
        /// No local storage: the value is read from and written to the browse support object, which
        /// Construct has already created.
        /// </summary>
        [Category("Browsing")]
        [DefaultValue(false)]
        [Description("Determines whether the underlying browseable data for this dialog will be simulated.")]
        public bool Simulated
        {
            get { return BrowseSupport.Simulated; }
            set { BrowseSupport.Simulated = value; }
        }

        /// <summary>
        /// Only Inputs, InputsOutputs and Outputs go back to their defaults; Mode keeps its current
        /// value.
        /// </summary>
        public override void Reset()
        {
            ResetArguments();
        }

        /// <summary>
        /// Clearing the arguments before designer-generated code assigns serialized values means
        /// any property the designer does not write ends up at its default.
        /// </summary>
        public void BeginInit()
        {
            Reset();
        }

        public void EndInit()
        {
            // empty
        }

        /// <summary>
        /// COM clients get the same text as ToString.
        /// </summary>
        string _UABrowseDialog.DisplayString => ToString();

        [NotNull]
        protected new UABrowseSupport BrowseSupport
        {
            get { return (UABrowseSupport) base.BrowseSupport; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, nameof(value));
                base.BrowseSupport = value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected override void RetrieveResults(BrowseNodesForm browseNodesForm)
        {
            Contract.Requires<ArgumentNullException>(browseNodesForm != null, nameof(browseNodesForm));

            base.RetrieveResults(browseNodesForm);

            UABrowseNodeDescriptor nodeDescriptor;
            UABrowseNodeElement nodeElement;
            BrowseSupport.RetrieveNode(browseNodesForm.CurrentPath, out nodeDescriptor, out nodeElement);
            InputsOutputs.CurrentNodeDescriptor = nodeDescriptor;
            Outputs.CurrentNodeElement = nodeElement;

            BrowseSupport.RetrieveNodes(browseNodesForm.SelectedNodePaths, InputsOutputs.SelectionDescriptors,
                Outputs.SelectionElements);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected override void SetupForm(BrowseNodesForm browseNodesForm, bool refreshAppearance)
        {
            Contract.Requires<ArgumentNullException>(browseNodesForm != null, nameof(browseNodesForm));

            base.SetupForm(browseNodesForm, refreshAppearance);

            // Size the form
            if (refreshAppearance)
            {
                browseNodesForm.Size = new System.Drawing.Size(800, 600).Multiply(SizeFactor);
            }
            browseNodesForm.MinimumSize = new System.Drawing.Size(480, 320);
        }

        protected void ResetInputs()
        {
            Inputs = UABrowseInputs.Default;
        }

        /// <summary>
        /// The designer writes Inputs only when it differs from Default, and ResetInputs restores
        /// that default; the other three pairs below follow the same rule.
        /// </summary>
        protected bool ShouldSerializeInputs()
        {
            return Inputs != UABrowseInputs.Default;
        }

        protected void ResetInputsOutputs()
        {
            InputsOutputs = UABrowseInputsOutputs.Default;
        }

        protected bool ShouldSerializeInputsOutputs()
        {
            return InputsOutputs != UABrowseInputsOutputs.Default;
        }

        protected void ResetMode()
        {
            Mode = UABrowseMode.Default;
        }

        protected bool ShouldSerializeMode()
        {
            return Mode != UABrowseMode.Default;
        }

        protected void ResetOutputs()
        {
            Outputs = UABrowseOutputs.Default;
        }

        protected bool ShouldSerializeOutputs()
        {
            return Outputs != UABrowseOutputs.Default;
        }


        /// <summary>
        /// The order matters: InitializeComponent creates the components container, and Mode and
        /// the arguments must be set before the support object is built, because its constructor
        /// receives those same instances. Outputs is not passed to it.
        /// </summary>
        private void Construct()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Initialize properties
            ResetMode();
            ResetArguments();

            // Create browse support object
            BrowseSupport = new UABrowseSupport(Mode, Inputs, InputsOutputs);
        }

        /// <summary>
        /// Used by both Construct and Reset; replaces each argument object with its Default.
        /// </summary>
        private void ResetArguments()
        {
            Inputs = UABrowseInputs.Default;
            InputsOutputs = UABrowseInputsOutputs.Default;
            Outputs = UABrowseOutputs.Default;
        }

        /// <summary>
        /// Managed components are released only on an explicit Dispose; the null check covers a
        /// dialog whose InitializeComponent never ran.
        /// </summary>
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

        /// <summary>
        /// Gives COM clients the runtime type through the interface by returning base.GetType().
        /// </summary>
        Type _UABrowseDialog.GetType()
        {
            return base.GetType();
        }

        object _UABrowseDialog.Tag
        {
            get => Tag;
            set => Tag = value;
        }

        /// <summary>
        /// Shows the dialog modally over the given owner window and returns how it was closed.
        /// </summary>
        System.Windows.Forms.DialogResult _UABrowseDialog.ShowDialog(System.Windows.Forms.IWin32Window owner)
        {
            return base.ShowDialog(owner);
        }



#region Variables

        [CanBeNull]
        private System.ComponentModel.IContainer components;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowseInputs _inputs;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowseInputsOutputs _inputsOutputs;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowseMode _mode;

        /// <summary>
        /// Excluded from serialization of this Serializable class, so outputs never travel with a
        /// saved dialog.
        /// </summary>
        [NotNull]
        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowseOutputs _outputs;

#endregion Variables
    }
}
