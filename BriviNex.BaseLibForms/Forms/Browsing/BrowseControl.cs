using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// A control that lists the nodes given by its browse support and reports the current node and the selection
    /// to the derived class (<see cref="RetrieveCurrentNode"/>, <see cref="RetrieveSelection"/>).
    /// </summary>
    public abstract class BrowseControl : UserControl, ISupportInitialize
    {
        protected BrowseControl()
        {
            _control = new BrowseNodesControl { Dock = DockStyle.Fill };
            Controls.Add(_control);
            _control.CurrentPathChanged += (sender, e) => Retrieve(() => RetrieveCurrentNode(_control.CurrentPath));
            _control.SelectionChanged += (sender, e) => Retrieve(() => RetrieveSelection(_control.SelectedNodePaths));
        } // BrowseControl

        /// <summary>The layout of the control.</summary>
        [Category("Appearance")]
        [Description("Determines the layout of the control.")]
        [DefaultValue(BrowseControlKinds.Default)]
        public BrowseControlKinds Kind
        {
            get { return _kind; }
            set
            {
                if (_kind == value)
                    return;
                _kind = value;
                if (!Initializing)
                    RefreshAll();
            }
        }

        /// <summary>Gives what the control browses; the control owns (and disposes) it.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [CanBeNull]
        protected IBrowseSupport BrowseSupport
        {
            get { return _browseSupport; }
            set
            {
                _browseSupport = value;
                if (!Initializing)
                    RefreshAll();
            }
        }

        /// <summary>Whether the control is between <see cref="BeginInit"/> and <see cref="EndInit"/>.</summary>
        [Browsable(false)]
        protected bool Initializing { get; private set; }

        public void BeginInit()
        {
            Initializing = true;
        } // BeginInit

        public void EndInit()
        {
            Initializing = false;
            _refreshPending = false;
            RefreshAll();
        } // EndInit

        /// <summary>Rebuilds everything from the browse support.</summary>
        protected void RefreshAll()
        {
            if (_retrieving || BrowseSupport == null)
                return;
            if (!IsHandleCreated)
            {
                // Browsing may take long (network); it starts once the control is created.
                _refreshPending = true;
                return;
            }
            _control.Kind = Kind;
            _control.Options = BrowseSupport.CreateControlOptions();
            _control.BrowsePresentation = BrowseSupport.CreateBrowsePresentation();
            _control.NodePresentation = BrowseSupport.CreateNodePresentation();
            RefreshBrowseable();
        } // RefreshAll

        /// <summary>Lists the nodes again (with a new browseable) at the current path and selection of the browse support.</summary>
        protected void RefreshBrowseable()
        {
            if (_retrieving || BrowseSupport == null)
                return;
            if (!IsHandleCreated)
            {
                _refreshPending = true;
                return;
            }
            var browseSupport = BrowseSupport;
            _control.Browseable = browseSupport.CreateBrowseable();
            _control.SelectableFilter = browseSupport.SelectableFilter;
            _control.MultiSelect = browseSupport.MultiSelect;
            _control.MinimumLevel = browseSupport.MinimumLevel;
            _control.CurrentPath = browseSupport.CurrentPath;
            _control.Reload();
            _control.SelectedNodePaths = browseSupport.SelectedNodePaths;
        } // RefreshBrowseable

        /// <summary>Moves to the current path of the browse support.</summary>
        protected void RefreshCurrentPath()
        {
            if (_retrieving || BrowseSupport == null || _refreshPending)
                return;
            _control.CurrentPath = BrowseSupport.CurrentPath;
        } // RefreshCurrentPath

        /// <summary>Shows the selection of the browse support.</summary>
        protected void RefreshSelectedNodePaths()
        {
            if (_retrieving || BrowseSupport == null || _refreshPending)
                return;
            if (BrowseSupport.MultiSelect)
                _control.SelectedNodePaths = BrowseSupport.SelectedNodePaths;
        } // RefreshSelectedNodePaths

        /// <summary>Takes in the node the user made current.</summary>
        protected abstract void RetrieveCurrentNode([NotNull] IEnumerable<object> currentPath);

        /// <summary>Takes in the nodes the user selected.</summary>
        protected abstract void RetrieveSelection([NotNull] IEnumerable<IEnumerable<object>> selectedNodePaths);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_refreshPending && !Initializing)
            {
                _refreshPending = false;
                RefreshAll();
            }
        } // OnHandleCreated

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (_browseSupport as IDisposable)?.Dispose();
                _browseSupport = null;
            }
            base.Dispose(disposing);
        } // Dispose

        private void Retrieve([NotNull] Action action)
        {
            if (_retrieving || BrowseSupport == null)
                return;
            _retrieving = true;
            try
            {
                action();
            }
            finally
            {
                _retrieving = false;
            }
        } // Retrieve

        [NotNull] private readonly BrowseNodesControl _control;
        [CanBeNull] private IBrowseSupport _browseSupport;
        private BrowseControlKinds _kind;
        private bool _retrieving;
        private bool _refreshPending;
    } // BrowseControl
} // BriviNex.BaseLib.Forms.Browsing
