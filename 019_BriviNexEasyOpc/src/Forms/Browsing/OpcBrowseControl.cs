/*
 * Hosts a configurable OPC browsing control whose state is split into an inputs object, an
 * inputs/outputs object, a mode object and an outputs object. Change events raised by those
 * objects are turned into refreshes of the browseable data, the current path or the selected
 * paths, and every handler skips the refresh while the control is initializing. Construct sets the
 * defaults first and then builds an OpcBrowseSupport from them. The base control calls back
 * RetrieveCurrentNode and RetrieveSelection, which use that support to resolve tree paths into
 * descriptors and elements stored in InputsOutputs and Outputs. Simulation is always on at design
 * time and otherwise follows the Simulated property.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.ComponentModel.Utilities;
using BriviNex.BaseLib.Drawing;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Forms.Extensions;
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.Browsing;

#endregion


namespace BriviNex.EasyOpc.Forms.Browsing
{
    #region Class OpcBrowseControl

    /// <summary>
    /// A control with various OPC nodes from which the user can select.
    /// This control can be configured to serve many different purposes.
    /// </summary>
    [ToolboxItem("BriviNex.EasyOpc.Toolbox.FormsToolboxItem, BriviNex.EasyOpcClassicToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("A control with various OPC nodes from which the user can select. This control can be configured to serve many different purposes.")]
    [ToolboxBitmap(typeof(OpcBrowseControl))]
    [ComVisible(false)]
    [Designable]
    public class OpcBrowseControl : BrowseControl
    {
        #region Construction and destruction

        /// <summary>
        /// Creates and initializes a new instance of the <see cref="OpcBrowseControl" /> class.
        /// </summary>
        public OpcBrowseControl()
        {
            // All setup, including the license check, happens in Construct, so constructing the
            // control outside its license throws.
            Construct();
        }

        #endregion


        #region Public EasyOpcClassicForms-specific properties
        // ------------------------------------------------

        /// <summary>
        /// Contains inputs to the browsing.
        /// </summary>
        /// <seealso cref="InputsOutputs"/>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Contains inputs to the browsing.")]
        [NotNull]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OpcBrowseInputs Inputs
        {
            get { return _inputs; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // The handler is detached from the previous object so that only the current inputs
                // can trigger refreshes. Assigning a new object does not refresh by itself; only
                // later property changes on it do.
                if (_inputs != null)
                {
                    _inputs.PropertyChanged -= InputsOnPropertyChanged;
                }
                _inputs = value;
                // Any property change on the inputs rebuilds the browseable data, because the
                // inputs decide what is browsed.
                _inputs.PropertyChanged += InputsOnPropertyChanged;
            }
        }

        /// <summary>
        /// Contains inputs/outputs to/from the browsing.
        /// </summary>
        /// <seealso cref="Inputs"/>
        /// <seealso cref="Outputs"/>
        [NotNull]
        [Browsable(false)]
        [Description("Contains inputs/outputs to/from the browsing.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public OpcBrowseInputsOutputs InputsOutputs
        {
            get { return _inputsOutputs; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // Both handlers move from the old object to the new one so that events from a
                // replaced object no longer reach the control.
                if (_inputsOutputs != null)
                {
                    _inputsOutputs.CurrentNodeDescriptorChanged -= InputsOutputsOnCurrentNodeDescriptorChanged;
                    _inputsOutputs.SelectionDescriptorsChanged -= InputsOutputsOnSelectionDescriptorsChanged;
                }
                _inputsOutputs = value;
                _inputsOutputs.CurrentNodeDescriptorChanged += InputsOutputsOnCurrentNodeDescriptorChanged;
                _inputsOutputs.SelectionDescriptorsChanged += InputsOutputsOnSelectionDescriptorsChanged;
            }
        }

        /// <summary>
        /// Determines the browsing mode.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The mode is useful mainly for browsing of OPC Data Access servers, but it also determines into
        /// which branches of the tree the user might ever want to drill.
        /// </para>
        /// </remarks>
        /// <seealso cref="OpcBrowseMode"/>
        /// <seealso cref="ServerFamilies"/>
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [NotNull]
        [Category("Browsing")]
        [Description("Determines the browsing mode.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OpcBrowseMode Mode
        {
            get { return _mode; }
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
            private set
            {
                var oldValue = _mode;
                // On the first assignment from Construct, _mode is still null, so there is nothing
                // to detach.
                if (_mode != null)
                {
                    _mode.PropertyChanged -= ModeOnPropertyChanged;
                }
                _mode = value;
                _mode.PropertyChanged += ModeOnPropertyChanged;
                // A refresh happens only when an existing mode is replaced by a different one, so
                // the first assignment during construction never calls OnModeChange.
                if (oldValue != null && _mode != oldValue)
                    OnModeChange(oldValue);
            }
        }

        /// <summary>
        /// Contains outputs from the browsing.
        /// </summary>
        /// <seealso cref="Inputs"/>
        [Description("Contains outputs from the browsing.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [NotNull]
        public OpcBrowseOutputs Outputs { get; private set; }

        /// <summary>
        /// Determines whether the underlying browseable data for this control will be simulated.
        /// </summary>
        [DefaultValue(false),
         Description("Determines whether the underlying browseable data for this control will be simulated."),
         Category("Browsing")]
        public bool Simulated
        {
            get
            {
                return _simulated;
            }
            set
            {
                var oldValue = _simulated;
                _simulated = value;
                // Assigning the same value does nothing, which avoids a needless rebuild of the
                // browseable.
                if (_simulated != oldValue)
                    OnSimulatedChange(oldValue);
            }
        }
        // ------------------------------------------------
        #endregion


        #region Protected Properties
        // ------------------------------------------------

        /// <summary>
        /// Encapsulates the actual browse support.
        /// </summary>
        [NotNull]
        protected new OpcBrowseSupport BrowseSupport
        {
            get
            {
                // The cast holds because Construct and this setter only ever store an
                // OpcBrowseSupport in the base property.
                return (OpcBrowseSupport) base.BrowseSupport;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                base.BrowseSupport = value;
            }
        }
        // ------------------------------------------------
        #endregion


        #region Protected Methods
        // ------------------------------------------------

        /// <summary>
        /// Resets arguments.
        /// </summary>
        protected virtual void ResetArguments()
        {
            // Each assignment goes through the property setters, so the default objects also get
            // the change handlers attached.
            Inputs = OpcBrowseInputs.Default;
            InputsOutputs = OpcBrowseInputsOutputs.Default;
            Outputs = OpcBrowseOutputs.Default;
        }

        /// <summary>
        /// The base control calls this to resolve the current path. The descriptor of the node is
        /// written into InputsOutputs and its element into Outputs.
        /// </summary>
        protected override void RetrieveCurrentNode(IEnumerable<object> currentPath)
        {
            Contract.Requires<ArgumentNullException>(currentPath != null, "currentPath");
            OpcBrowseNodeDescriptor nodeDescriptor;
            OpcBrowseNodeElement nodeElement;
            BrowseSupport.RetrieveNode(currentPath,  out nodeDescriptor, out nodeElement);
            // The descriptor goes to InputsOutputs because it can also be set from outside to move
            // the current node, while the element is output only.
            InputsOutputs.CurrentNodeDescriptor = nodeDescriptor;
            Outputs.CurrentNodeElement = nodeElement;
        }

        protected override void RetrieveSelection(IEnumerable<IEnumerable<object>> selectedNodePaths)
        {
            Contract.Requires<ArgumentNullException>(selectedNodePaths != null, "selectedNodePaths");
            // The selected paths are handed to BrowseSupport.RetrieveNodes together with the
            // existing SelectionDescriptors and SelectionElements collections of this control.
            BrowseSupport.RetrieveNodes(selectedNodePaths, InputsOutputs.SelectionDescriptors,
                Outputs.SelectionElements);
        }

        // ------------------------------------------------
        #endregion


        #region Private *Changed event handlers
        // ------------------------------------------------

        private void ModeChanged()
        {
            // Both a property change inside the mode and the replacement of the mode lead here,
            // and each causes a full refresh unless the control is initializing.
            if (!Initializing)
            {
                RefreshAll();
            }
        }

        private void ModeOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ModeChanged();
        }

        /// <summary>
        /// The old value is not needed, because any mode change refreshes everything.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnModeChange([NotNull] OpcBrowseMode oldValue)
        {
            ModeChanged();
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnSimulatedChange(bool oldValue)
        {
            var oldBrowseableAttributeValue = BrowseSupport.Simulated;
            // The effective flag is true at design time whatever Simulated says. For example, at
            // design time switching Simulated from false to true keeps the effective flag true, so
            // no refresh follows.
            var newBrowseableSimulatedValue = LicenseManagerUtilities.IsDesigntimeMode() || Simulated;
            BrowseSupport.Simulated = newBrowseableSimulatedValue;
            // The browseable is rebuilt only when the effective simulation flag of BrowseSupport
            // really changes.
            if (BrowseSupport.Simulated != oldBrowseableAttributeValue)
            {
                RefreshBrowseable();
            }
        }
        // ------------------------------------------------
        #endregion


        #region Private Inputs*Changed event handlers
        // ------------------------------------------------

        private void InputsOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Input changes only affect which nodes exist, so only the browseable is refreshed,
            // not the whole control.
            if (!Initializing)
            {
                RefreshBrowseable();
            }
        }

        /// <summary>
        /// Setting InputsOutputs.CurrentNodeDescriptor from outside moves the control to that node
        /// through RefreshCurrentPath.
        /// </summary>
        private void InputsOutputsOnCurrentNodeDescriptorChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            if (!Initializing)
            {
                RefreshCurrentPath();
            }
        }

        /// <summary>
        /// An external change to the selection descriptors is mirrored into the selected node paths
        /// of the tree.
        /// </summary>
        private void InputsOutputsOnSelectionDescriptorsChanged([NotNull] object sender, [NotNull] EventArgs eventArgs)
        {
            if (!Initializing)
            {
                RefreshSelectedNodePaths();
            }
        }
        // ------------------------------------------------
        #endregion


        #region Reset*/ShouldSerialize* methods
        // ------------------------------------------------

        /// <summary>
        /// Resets the <see cref="Mode"/> property to its default value.
        /// </summary>
        protected void ResetMode()
        {
            // ResetMode is the designer reset for Mode; it assigns through the private setter, so
            // replacing a non-null mode with a different default one triggers a refresh.
            Mode = OpcBrowseMode.Default;
        }

        /// <summary>
        /// Determine whether to persist the <see cref="Mode" /> property.
        /// </summary>
        /// <returns>
        /// Returns <b>true</b> if the persistence of property should be performed, otherwise <b>false</b>.
        /// </returns>
        /// <remarks>
        /// The implementation of the method should return <b>true</b> if given property differs from
        /// its default value.
        /// </remarks>
        protected bool ShouldSerializeMode()
        {
            // Mode is persisted by the designer only when it differs from OpcBrowseMode.Default.
            return Mode != OpcBrowseMode.Default;
        }
        // ------------------------------------------------
        #endregion


        #region Private properties/methods
        // =========================================================================

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ServerFamilies ServerFamilies
        {
            // The effective families are computed from Mode and Inputs on each read and are not
            // cached.
            get { return OpcBrowseSupport.GetEffectiveServerFamilies(Mode, Inputs); }
        }

        /// <summary>
        /// Constructor helper.
        /// </summary>
        private void Construct()
        {
            // Mode and the three argument objects must exist before the support object is built,
            // because its constructor receives them.
            InitializeComponent();
            ResetMode();
            ResetArguments();

            // The variable is declared outside the try block so that the catch can dispose a
            // partly set up support object.
            OpcBrowseSupport browseSupport = null;
            try
            {
                // At this point _simulated still has its default value false, so simulation
                // depends only on whether the control is in design-time mode.
                browseSupport = new OpcBrowseSupport(Mode, Inputs, InputsOutputs);
                browseSupport.Simulated = LicenseManagerUtilities.IsDesigntimeMode() || Simulated;
                // The license is checked after the support object is created, so a failed check
                // goes through the catch and disposes that object.
                EasyOpcCapabilities.Current.ValidateLicenseOption("BrowsingControls",
                    "Browsing controls license (for OPC Classic) is not granted. Obtain and install proper license to resolve this error.");
            }
            catch (Exception)
            {
                // The support object is disposed and the same exception is rethrown, so a failed
                // construction does not leave a live support object behind.
                if (browseSupport != null)
                {
                    browseSupport.Dispose();
                }
                throw;
            }

            // BrowseSupport is assigned only after every step has succeeded, so the base property
            // never holds a support object that failed its checks.
            BrowseSupport = browseSupport;
        }

        // =========================================================================
        #endregion


#region Component Designer generated code
// ------------------------------------------------
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            // 
            // OpcBrowseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "OpcBrowseControl";
            Size = new System.Drawing.Size(450, 300);
            ResumeLayout(false);

        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="OpcBrowseControl"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources;
        /// <b>false</b> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the browse support is left to the base
            // class, which holds it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [CanBeNull]
        private System.ComponentModel.IContainer components;
        // ------------------------------------------------
#endregion

        #region Private fields
        // =========================================================================

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull] private OpcBrowseInputs _inputs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull] private OpcBrowseInputsOutputs _inputsOutputs;
        
        /// <summary>
        /// Holds the current mode; it is null only before Construct calls ResetMode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never),
         NotNull] private OpcBrowseMode _mode;
        
        /// <summary>
        /// The raw Simulated property value, which is false by default; the effective value used by
        /// BrowseSupport may differ at design time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _simulated;

        // =========================================================================
        #endregion
    }
    #endregion
}
