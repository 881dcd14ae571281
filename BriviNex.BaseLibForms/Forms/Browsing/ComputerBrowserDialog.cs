using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Drawing.Extensions;

namespace BriviNex.BaseLib.Forms.Browsing
{
    /// <summary>
    /// A dialog in which the user selects a computer on the network (<see cref="SelectedName"/>).
    /// </summary>
    [DesignerCategory("Component")]
    public class ComputerBrowserDialog : SizableCommonDialog
    {
        public ComputerBrowserDialog()
        {
            Reset();
        } // ComputerBrowserDialog

        /// <summary>Name of the selected computer.</summary>
        [DefaultValue("")]
        [NotNull]
        public string SelectedName
        {
            get { return _selectedName; }
            set { _selectedName = value ?? ""; }
        }

        public override void Reset()
        {
            SelectedName = "";
        } // Reset

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            using (var form = new BrowseNodesForm())
            {
                var root = new RootBrowseNode();
                form.Size = new Size(480, 400).Multiply(SizeFactor);
                form.Browseable = new ComputerBrowseable();
                form.NodePresentation = new TypeEnhancedNodePresentation(new CompositeNodePresentation
                {
                    new RootNodePresentation("Network"),
                    new NetworkDomainNodePresentation(),
                    new ComputerNodePresentation(),
                });
                form.BrowsePresentation = new ComputerBrowsePresentation();
                form.SelectableFilter = node => node is ComputerBrowseNode;
                form.MinimumLevel = 1;
                form.CurrentPath = new object[] { root };
                if (ShowForm(form, hwndOwner) != DialogResult.OK)
                    return false;
                var computerBrowseNode = form.SelectedNodePaths.Select(path => path.LastOrDefault()).OfType<ComputerBrowseNode>().FirstOrDefault();
                if (computerBrowseNode == null)
                    return false;
                SelectedName = computerBrowseNode.ComputerName ?? "";
                return true;
            }
        } // RunDialog

        private sealed class ComputerBrowsePresentation : BrowsePresentation
        {
            public override string GetText(BrowseNodesTextId id)
            {
                switch (id)
                {
                    case BrowseNodesTextId.Title:
                    case BrowseNodesTextId.DialogTitle:
                    case BrowseNodesTextId.WindowTitle:
                    case BrowseNodesTextId.FormTitle:
                        return "Select Computer";
                    case BrowseNodesTextId.ListViewTitle:
                    case BrowseNodesTextId.ListViewLabel:
                    case BrowseNodesTextId.LeafListLabel:
                        return "Computers:";
                    default:
                        return base.GetText(id);
                }
            } // GetText
        } // ComputerBrowsePresentation

        [NotNull] private string _selectedName = "";
    } // ComputerBrowserDialog
} // BriviNex.BaseLib.Forms.Browsing
