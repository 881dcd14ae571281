using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Windows.Forms;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel.Utilities;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// <para>Provides controls for OPC-UA nodes browsing.</para>
    /// </summary>
    [ToolboxBitmap(typeof(UABrowseControl))]
    [Description("A control with various OPC-UA nodes from which the user can select. " +
        "This control can be configured to serve many different purposes.")]
    [ToolboxItem("BriviNex.EasyOpc.UA.Toolbox.FormsToolboxItem, BriviNex.EasyOpcUAToolbox, " +
        "Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.Runtime.InteropServices.ComVisible(false)]
    [Designable]
    public class UABrowseControl : BrowseControl
    {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="UABrowseControl"/>
        /// class with default settings.</para>
        /// </summary>
        public UABrowseControl()
        {
            Construct();
        }

        /// <summary>
        /// <para>Specifies inputs for the browsing.</para>
        /// </summary>
        /// <value>
        /// <para><see cref="UABrowseInputs"/> value that provides
        /// inputs to the browsing.</para>
        /// </value>
        [NotNull]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains inputs to the browsing.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UABrowseInputs Inputs
        {
            get { return _inputs; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                // Null is rejected before anything is unsubscribed, so a failed assignment leaves
                // the old inputs and their handler in place.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // Unsubscribe from events
                if (_inputs != null)
                    _inputs.PropertyChanged -= InputsOnPropertyChanged;

                // Unsubscribing from the previous object first keeps a replaced inputs object from
                // still triggering refreshes of this control.
                _inputs = value;

                // Subscribe to events
                _inputs.PropertyChanged += InputsOnPropertyChanged;
            }
        }

        /// <summary>
        /// <para>Specifies inputs/outputs for the browsing.</para>
        /// </summary>
        /// <value>
        /// <para><see cref="UABrowseInputsOutputs"/> value that provides
        /// inputs to and outputs from the browsing.</para>
        /// </value>
        [NotNull]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains inputs/outputs to/from the browsing.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public UABrowseInputsOutputs InputsOutputs
        {
            get { return _inputsOutputs; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // Unsubscribe from events
                if (_inputsOutputs != null)
                {
                    // Both handlers are detached together, so a replaced object can no longer
                    // change the current path or the selection of this control.
                    _inputsOutputs.CurrentNodeDescriptorChanged -= InputsOutputsOnCurrentNodeDescriptorChanged;
                    _inputsOutputs.SelectionDescriptorsChanged -= InputsOutputsOnSelectionDescriptorsChanged;
                }

                _inputsOutputs = value;

                // Subscribe to events
                _inputsOutputs.CurrentNodeDescriptorChanged += InputsOutputsOnCurrentNodeDescriptorChanged;
                _inputsOutputs.SelectionDescriptorsChanged += InputsOutputsOnSelectionDescriptorsChanged;
            }
        }

        /// <summary>
        /// <para>Determines browsing mode.</para>
        /// </summary>
        /// <value>
        /// <para>The value of the browsing mode.</para>
        /// </value>
        /// <remarks>
        /// <note type="implement">
        /// This property is configured on the <see cref="UABrowseControl"/>.
        /// </note>
        /// </remarks>
        [Category("Browsing")]
        [Description("Determines the browsing mode.")]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        public UABrowseMode Mode
        {
            // Only ResetMode assigns the mode, so the designer can reset it through ResetMode but
            // cannot set it directly.
            get { return _mode; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            private set
            {
                // Assign
                var oldValue = _mode;

                // Unsubscribe
                if (_mode != null)
                    _mode.PropertyChanged -= ModeOnPropertyChanged;

                // The setter has no null check; only ResetMode assigns it, and always with a
                // non-null default.
                _mode = value;

                // Subscribe
                _mode.PropertyChanged += ModeOnPropertyChanged;

                // Note: The oldValue equals null when called from the constructor.
                if ((oldValue != null) && (_mode != oldValue))
                    OnModeChange(oldValue);
            }
        }

        /// <summary>
        /// <para>Determines whether the underlying browse data for this control will be simulated.</para>
        /// </summary>
        /// <value>
        /// <para><b>true</b> if this <see cref="UABrowseControl"/> will
        /// present simulated browse data; <b>false</b> otherwise.</para>
        /// </value>
        [Category("Browsing")]
        [Description("Determines whether the underlying browseable data for this control " +
            "will be simulated.")]
        [DefaultValue(false)]
        public bool Simulated
        {
            get { return _simulated; }
            set
            {
                // OnSimulatedChange runs only on an actual change; setting the same value twice
                // causes no refresh.
                var oldValue = _simulated;
                _simulated = value;
                if (_simulated != oldValue)
                    OnSimulatedChange(oldValue);
            }
        }

        /// <summary>
        /// <para>Encapsulates browse functionality of the control.</para>
        /// </summary>
        /// <value>
        /// <para><see cref="UABrowseSupport"/> that encapsulates browse
        /// functionality of the control.</para>
        /// </value>
        [NotNull]
        protected UABrowseSupport BrowseSupport
        {
            // The cast assumes the base browse support was always set through this property, which
            // accepts only a UABrowseSupport.
            get { return (UABrowseSupport) base.BrowseSupport; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                base.BrowseSupport = value;
            }
        }

        /// <summary>
        /// <para>Returns the outputs from the last browsing performed via this control.</para>
        /// </summary>
        /// <value>
        /// <para><see cref="UABrowseOutputs"/> that contains the outputs from the browsing.</para>
        /// </value>
        [NotNull]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Contains outputs from the browsing.")]
        public UABrowseOutputs Outputs { get; private set; }

        /// <summary>
        /// <para>Resets the browsing inputs, inputs/outputs and outputs to default values.</para>
        /// </summary>
        protected virtual void ResetArguments()
        {
            // Inputs must be assigned before InputsOutputs and Outputs because Construct passes
            // all three to UABrowseSupport right after this call.
            Inputs = UABrowseInputs.Default;
            InputsOutputs = UABrowseInputsOutputs.Default;

            // In the designer environment, specify a certain well-known endpoint as the start point.
            if (LicenseManagerUtilities.IsDesigntimeMode())
            {
                // At design time the start point is fixed so the designer always has a node to
                // show; the browse support is also simulated then, as Construct sets it.
                InputsOutputs.CurrentNodeDescriptor.EndpointDescriptor = "opc.tcp://localhost:1/";
            }

            // Outputs
            Outputs = UABrowseOutputs.Default;
        }

        /// <summary>
        /// <para>Performs the actual retrieval of information about the current node.</para>
        /// </summary>
        /// <param name="currentPath">
        /// <para>Path to current node.</para>
        /// </param>
        protected override void RetrieveCurrentNode([NotNull] IEnumerable<object> currentPath)
        {
            Contract.Requires<ArgumentNullException>(currentPath != null, "currentPath");
            UABrowseNodeDescriptor nodeDescriptor;
            UABrowseNodeElement nodeElement;
            // The out values replace the current descriptor and element as a pair, so the two
            // never describe different nodes.
            BrowseSupport.RetrieveNode(currentPath, out nodeDescriptor, out nodeElement);
            InputsOutputs.CurrentNodeDescriptor = nodeDescriptor;
            Outputs.CurrentNodeElement = nodeElement;
        }

        /// <summary>
        /// <para>Performs the actual retrieval of information about the selection.</para>
        /// </summary>
        /// <param name="selectedNodePaths">
        /// <para>Paths to all selected nodes.</para>
        /// </param>
        protected override void RetrieveSelection(IEnumerable<IEnumerable<object>> selectedNodePaths)
        {
            Contract.Requires<ArgumentNullException>(selectedNodePaths != null, "selectedNodePaths");
            // The descriptor and element collections are passed for the browse support to fill;
            // this method creates no new collections.
            BrowseSupport.RetrieveNodes(selectedNodePaths, InputsOutputs.SelectionDescriptors, Outputs.SelectionElements);
        }

        /// <summary>
        /// <para>Resets the <see cref="Mode"/> property to default value.</para>
        /// </summary>
        protected void ResetMode()
        {
            Mode = UABrowseMode.Default;
        }

        /// <summary>
        /// <para>Determines whether the <see cref="Mode"/> property needs to be serialized.</para>
        /// </summary>
        /// <returns>
        /// <para><b>True</b> if the <see cref="Mode"/> should be serialized;
        /// <b>false</b> otherwise.</para>
        /// </returns>
        protected bool ShouldSerializeMode()
        {
            // Together with ResetMode this lets the designer skip writing the mode while it equals
            // the default.
            return Mode != UABrowseMode.Default;
        }

        /// <summary>
        /// The order matters: designer components first, then the mode, then the arguments, and the
        /// browse support last, because its constructor reads Mode, Inputs and InputsOutputs.
        /// </summary>
        private void Construct()
        {
            // Designer support
            InitializeComponent();

            // Set default values
            ResetMode();
            ResetArguments();

            // Create Browse support
            UABrowseSupport browseSupport = null;
            // If the license check fails, the browse support that was just created is disposed and
            // the exception is rethrown, so a control that throws from its constructor leaves no
            // browse support behind.
            try
            {
                // needs Mode, ...
                browseSupport = new UABrowseSupport(Mode, Inputs, InputsOutputs);
                // Design time always forces simulated data, whatever the Simulated property says.
                browseSupport.Simulated = LicenseManagerUtilities.IsDesigntimeMode() || Simulated;

                // Validate that browse controls license is granted
                EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingControls",
                    "Browsing controls license (for OPC UA) is not granted. Obtain and install proper license to resolve this error.");
            }
            catch (Exception)
            {
                if (browseSupport != null)
                    browseSupport.Dispose();
                throw;
            }
            // Assigned only after the license check succeeds, so the control never keeps an
            // unlicensed browse support.
            BrowseSupport = browseSupport;
        }

        private void InputsOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // While the control is initializing, events from the inputs are ignored so that no
            // refresh runs on partly set state.
            if (!Initializing)
                RefreshBrowseable();
        }

        private void InputsOutputsOnCurrentNodeDescriptorChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            if (!Initializing)
                RefreshCurrentPath();
        }

        private void InputsOutputsOnSelectionDescriptorsChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            if (!Initializing)
                RefreshSelectedNodePaths();
        }

        /// <summary>
        /// A property change inside the mode object and the replacement of the whole mode both lead
        /// here and refresh everything.
        /// </summary>
        private void ModeChanged()
        {
            if (!Initializing)
                RefreshAll();
        }

        private void ModeOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ModeChanged();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnModeChange([NotNull] UABrowseMode oldValue)
        {
            // Call change handler
            ModeChanged();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnSimulatedChange(bool oldValue)
        {
            // The effective value mixes design time with the property, so the refresh runs only
            // when the value the browse support actually uses changes. For example, toggling
            // Simulated at design time leaves it true and refreshes nothing.
            var simulated = BrowseSupport.Simulated;
            var simulatedNew = LicenseManagerUtilities.IsDesigntimeMode() || Simulated;
            BrowseSupport.Simulated = simulatedNew;
            if (BrowseSupport.Simulated != simulated)
                RefreshBrowseable();
        }
        /// <summary>
        /// <para>Clean up any resources being used.</para>
        /// </summary>
        /// <param name="disposing">
        /// <para><b>true</b> if managed resources should be disposed;
        /// otherwise, <b>false</b>.</para>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the browse support is left to the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [CanBeNull]
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            // 
            // UABrowseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "UABrowseControl";
            Size = new System.Drawing.Size(450, 300);
            ResumeLayout(false);
        }

        #endregion

        // ReSharper disable NotAccessedField.Local

        /// <summary>
        /// The browsing inputs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UABrowseInputs _inputs;

        /// <summary>
        /// The browsing combined inputs and outputs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UABrowseInputsOutputs _inputsOutputs;

        /// <summary>
        /// The browsing mode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UABrowseMode _mode;

        /// <summary>
        /// The value of the <see cref="Simulated"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _simulated;

        // ReSharper restore NotAccessedField.Local
    }
}
