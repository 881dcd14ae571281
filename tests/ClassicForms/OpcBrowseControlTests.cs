using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc;
using BriviNex.EasyOpc.Forms.Browsing;
using Xunit;
using static BriviNex.Tests.FormControls;

namespace BriviNex.Tests.ClassicForms
{
    public class OpcBrowseControlTests
    {
        private static readonly ServerDescriptor Server = new ServerDescriptor("opcda:BriviNex.KitServer.2");

        /// <summary>
        /// A browse control fed as OpcBrowseControl feeds it once its BrowsingControls check has passed: an OpcBrowseSupport
        /// (not simulated: over EasyDAClient and the stand-in raw engine), the reported nodes taken in through the browse
        /// support.
        /// </summary>
        private sealed class KitBrowseControl : BrowseControl
        {
            private readonly OpcBrowseSupport _browseSupport;

            public KitBrowseControl(OpcBrowseMode mode, OpcBrowseInputsOutputs inputsOutputs)
            {
                _browseSupport = new OpcBrowseSupport(mode, new OpcBrowseInputs(), inputsOutputs);
                BrowseSupport = _browseSupport;
            }

            public OpcBrowseNodeDescriptor CurrentNode { get; private set; }

            protected override void RetrieveCurrentNode(IEnumerable<object> currentPath)
            {
                OpcBrowseNodeDescriptor nodeDescriptor;
                OpcBrowseNodeElement nodeElement;
                _browseSupport.RetrieveNode(currentPath, out nodeDescriptor, out nodeElement);
                CurrentNode = nodeDescriptor;
            }

            protected override void RetrieveSelection(IEnumerable<IEnumerable<object>> selectedNodePaths)
            {
                // Single selection: the chosen node comes as the current node.
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    _browseSupport.Dispose();
                base.Dispose(disposing);
            }
        }

        [Fact]
        public void BrowseControlListsTheDANodesOfAServerAndReportsTheChosenOne()
        {
            var mode = new OpcBrowseMode { AnchorElementType = OpcElementType.Server, SelectElementType = OpcElementType.DANode };
            var inputsOutputs = new OpcBrowseInputsOutputs();
            inputsOutputs.CurrentNodeDescriptor.ServerDescriptor = Server;
            using (var form = new Form())
            using (var control = new KitBrowseControl(mode, inputsOutputs) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();

                var tree = AllControls(control).OfType<TreeView>().Single();
                var list = AllControls(control).OfType<ListView>().First();

                // The control starts at the server; opened in the tree, it lists the server's top DA branches.
                TreeNode serverNode = tree.SelectedNode;
                serverNode.Expand();
                Assert.Equal(new[] { "Demo", "Simulation" }, serverNode.Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());

                // The user opens Simulation and chooses one of its items in the list.
                tree.SelectedNode = serverNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "Simulation");
                Assert.Equal("Simulation", control.CurrentNode.DANodeDescriptor.ItemId);
                Assert.Contains("Register_I4", Texts(list));
                list.Items.Cast<ListViewItem>().Single(item => item.Text == "Register_I4").Selected = true;

                Assert.Equal(Server, control.CurrentNode.ServerDescriptor);
                Assert.Equal("Simulation.Register_I4", control.CurrentNode.DANodeDescriptor.ItemId);
            }
        }

        [Fact]
        public void OpcBrowseControlIsRefusedWithoutALicence()
        {
            Assert.Throws<LicenseException>(() => new OpcBrowseControl());
        }
    }
}
