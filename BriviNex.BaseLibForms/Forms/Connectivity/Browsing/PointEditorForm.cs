using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Facets;
using BriviNex.BaseLib.Forms.Browsing;

namespace BriviNex.BaseLib.Forms.Connectivity.Browsing
{
    /// <summary>
    /// A form in which the user browses the point nodes of a connectivity and chooses a point (<see cref="Point"/>).
    /// </summary>
    public class PointEditorForm : Form
    {
        public PointEditorForm()
        {
            _control = new BrowseNodesControl { Dock = DockStyle.Fill };
            _pointLabel = new Label { Dock = DockStyle.Top, Height = 20, AutoEllipsis = true };
            _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Width = 75, Dock = DockStyle.Right };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 75, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30, Padding = new Padding(3) };
            buttons.Controls.Add(_okButton);
            buttons.Controls.Add(cancelButton);
            Controls.Add(_control);
            Controls.Add(_pointLabel);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancelButton;
            Text = "Point Editor";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            _control.CurrentPathChanged += (sender, e) => UpdatePoint();
            _control.NodeActivated += (sender, e) =>
            {
                if (_okButton.Enabled)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            _okButton.Click += (sender, e) => Point = _chosenPoint;
            // A DialogResult closes only a modal form; shown with Show (as program 001 does), the buttons close it.
            _okButton.Click += (sender, e) => CloseIfModeless();
            cancelButton.Click += (sender, e) => CloseIfModeless();
        } // PointEditorForm

        private void CloseIfModeless()
        {
            if (!Modal)
                Close();
        } // CloseIfModeless

        /// <summary>The connectivity whose points are browsed.</summary>
        [CanBeNull]
        public IConnectivity Connectivity { get; set; }

        /// <summary>The point shown first; after OK, the chosen point.</summary>
        [CanBeNull]
        public object Point { get; set; }

        /// <summary>Whether the point is attached to (not a copy for) its owner.</summary>
        public bool PointIsAttached { get; set; }

        /// <summary>The browse point service of the connectivity, or null.</summary>
        [CanBeNull]
        public IBrowsePointService BrowsePointService => Connectivity?.GetService(typeof(IBrowsePointService)) as IBrowsePointService;

        /// <summary>
        /// The node presentation named by a [Facet] for <see cref="INodePresentation"/> on the type of the service (or of
        /// its connectivity), created with the service; null when there is none.
        /// </summary>
        [CanBeNull]
        public static INodePresentation CreateFacetNodePresentation([NotNull] IBrowsePointService browsePointService, [CanBeNull] object owner)
        {
            foreach (var source in new[] { browsePointService, owner }.Where(o => o != null))
                for (Type type = source.GetType(); type != null; type = type.BaseType)
                    foreach (FacetAttribute facet in type.GetCustomAttributes(typeof(FacetAttribute), false))
                    {
                        bool isNodePresentation = (facet.FacetType == typeof(INodePresentation))
                            || (facet.FacetTypeName != null && facet.FacetTypeName.StartsWith(typeof(INodePresentation).FullName + ",", StringComparison.Ordinal));
                        if (!isNodePresentation || facet.TypeName == null)
                            continue;
                        Type presentationType = Type.GetType(facet.TypeName, false);
                        if (presentationType == null)
                            continue;
                        if (presentationType.GetConstructor(new[] { typeof(IBrowsePointService) }) != null)
                            return (INodePresentation)Activator.CreateInstance(presentationType, browsePointService);
                        if (presentationType.GetConstructor(Type.EmptyTypes) != null)
                            return (INodePresentation)Activator.CreateInstance(presentationType);
                    }
            return null;
        } // CreateFacetNodePresentation

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _chosenPoint = Point;
            var service = BrowsePointService;
            if (service == null)
            {
                _pointLabel.Text = (Connectivity == null) ? "No connectivity is set." : "The connectivity cannot browse points.";
                _okButton.Enabled = false;
                return;
            }
            _service = service;
            var root = new RootBrowseNode();
            var presentation = new CompositeNodePresentation();
            var facetPresentation = CreateFacetNodePresentation(service, Connectivity);
            if (facetPresentation != null)
                presentation.Add(facetPresentation);
            presentation.Add(new RootNodePresentation("Points"));
            presentation.Add(new NetworkDomainNodePresentation());
            presentation.Add(new HostNodePresentation());
            _control.NodePresentation = new TypeEnhancedNodePresentation(presentation);
            try
            {
                _control.Browseable = service.CreateBrowseable(root);
            }
            catch (Exception exception)
            {
                // E.g. a licence that is not granted: shown in place of the points.
                _pointLabel.Text = exception.Message;
                _okButton.Enabled = false;
                return;
            }
            _control.SelectableFilter = service.IsPointNode;
            _control.Options = new BrowseNodesControlOptions { ShowListWithBranches = true, ShowNodePathInToolTip = true };
            _control.MinimumLevel = 1;
            IEnumerable<object> path;
            try
            {
                path = service.NodePathFromPoint(Point);
            }
            catch (ArgumentException)
            {
                path = Enumerable.Empty<object>();
            }
            _control.CurrentPath = new object[] { root }.Concat(path).ToList();
            _control.Reload();
            UpdatePoint();
        } // OnLoad

        private void UpdatePoint()
        {
            if (_service == null)
                return;
            var path = _control.CurrentPath.Skip(1).ToList();
            object node = path.LastOrDefault();
            object point = null;
            if (node != null && SafeIsPointNode(node))
                try
                {
                    point = _service.PointFromNodePath(path);
                }
                catch (Exception exception)
                {
                    _pointLabel.Text = exception.Message;
                }
            _chosenPoint = point;
            _okButton.Enabled = point != null;
            if (point != null)
                _pointLabel.Text = "Point: " + point;
            else if (node == null || !SafeIsPointNode(node))
                _pointLabel.Text = "Choose a point.";
        } // UpdatePoint

        private bool SafeIsPointNode([NotNull] object node)
        {
            try
            {
                return _service.IsPointNode(node);
            }
            catch (Exception)
            {
                return false;
            }
        } // SafeIsPointNode

        [NotNull] private readonly BrowseNodesControl _control;
        [NotNull] private readonly Label _pointLabel;
        [NotNull] private readonly Button _okButton;
        [CanBeNull] private IBrowsePointService _service;
        [CanBeNull] private object _chosenPoint;
    } // PointEditorForm


    /// <summary>
    /// A common dialog around <see cref="PointEditorForm"/>: <see cref="Connectivity"/> and <see cref="Point"/> in, the chosen <see cref="Point"/> out.
    /// </summary>
    [DesignerCategory("Component")]
    public class PointEditorDialog : CommonDialog
    {
        [CanBeNull]
        public IConnectivity Connectivity { get; set; }

        [CanBeNull]
        public object Point { get; set; }

        public override void Reset()
        {
            Connectivity = null;
            Point = null;
        } // Reset

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            using (var form = new PointEditorForm { Connectivity = Connectivity, Point = Point })
            {
                if (form.ShowDialog(FormsUtilities.WindowFromHandle(hwndOwner)) != DialogResult.OK)
                    return false;
                Point = form.Point;
                return true;
            }
        } // RunDialog
    } // PointEditorDialog


    /// <summary>
    /// Presents the nodes of a composition of point browsing services: the presentations their [Facet]s name, joined.
    /// </summary>
    public class BrowsePointServiceCompositorNodePresentation : CompositeNodePresentation
    {
        public BrowsePointServiceCompositorNodePresentation([NotNull] IBrowsePointService browsePointService)
        {
            if (browsePointService == null)
                throw new ArgumentNullException(nameof(browsePointService));
            BrowsePointService = browsePointService;
            var services = (browsePointService as IEnumerable)?.OfType<IBrowsePointService>() ?? Enumerable.Empty<IBrowsePointService>();
            foreach (var service in services.Where(service => service != browsePointService))
            {
                var presentation = PointEditorForm.CreateFacetNodePresentation(service, null);
                if (presentation != null)
                    Add(presentation);
            }
            Add(new HostNodePresentation());
            Add(new NetworkDomainNodePresentation());
        } // BrowsePointServiceCompositorNodePresentation

        [NotNull]
        public IBrowsePointService BrowsePointService { get; private set; }
    } // BrowsePointServiceCompositorNodePresentation
} // BriviNex.BaseLib.Forms.Connectivity.Browsing
