using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Forms.Browsing;
using Xunit;
using static BriviNex.Tests.FormControls;

namespace BriviNex.Tests.BaseLibForms
{
    public class BrowseControlTests
    {
        private const string Sample = "nsu=urn:BriviNex:SimulatedEasyUAClient:Sample;s=";

        /// <summary>
        /// A browse control fed as UABrowseControl feeds it once its licence check has passed: a UABrowseSupport
        /// (simulated, over SimulatedEasyUAClient.Sample), the reported nodes taken in through the browse support.
        /// </summary>
        private sealed class SampleBrowseControl : BrowseControl
        {
            private readonly UABrowseSupport _browseSupport;

            public SampleBrowseControl(UABrowseInputsOutputs inputsOutputs)
            {
                _browseSupport = new UABrowseSupport(UABrowseMode.Default, UABrowseInputs.Default, inputsOutputs) { Simulated = true };
                BrowseSupport = _browseSupport;
            }

            public UABrowseNodeDescriptor CurrentNode { get; private set; }

            public readonly List<UABrowseNodeDescriptor> Selection = new List<UABrowseNodeDescriptor>();

            protected override void RetrieveCurrentNode(IEnumerable<object> currentPath)
            {
                UABrowseNodeDescriptor nodeDescriptor;
                UABrowseNodeElement nodeElement;
                _browseSupport.RetrieveNode(currentPath, out nodeDescriptor, out nodeElement);
                CurrentNode = nodeDescriptor;
            }

            protected override void RetrieveSelection(IEnumerable<IEnumerable<object>> selectedNodePaths)
            {
                _browseSupport.RetrieveNodes(selectedNodePaths, Selection, new List<UABrowseNodeElement>());
            }
        }

        [Fact]
        public void BrowseControlListsTheNodesOfTheBrowseableAndReportsTheChosenOne()
        {
            var inputsOutputs = new UABrowseInputsOutputs();
            inputsOutputs.CurrentNodeDescriptor.EndpointDescriptor = "opc.tcp://localhost:4840";
            using (var form = new Form())
            using (var control = new SampleBrowseControl(inputsOutputs) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();

                // The control starts at the endpoint; the sample's top nodes are branches, which the default
                // mode shows in the tree and not in the list.
                var tree = AllControls(control).OfType<TreeView>().Single();
                var list = AllControls(control).OfType<ListView>().First();
                Assert.Empty(Texts(list));

                // The user opens Demo in the tree and chooses one of its variables in the list.
                TreeNode endpointNode = tree.SelectedNode;
                endpointNode.Expand();
                tree.SelectedNode = endpointNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "Demo");
                Assert.Equal(Sample + "Demo", control.CurrentNode.NodeDescriptor.NodeId.ExpandedText);
                Assert.Equal(new[] { "Ramp", "Random", "Text", "Flag" }, Texts(list));
                list.Items.Cast<ListViewItem>().Single(item => item.Text == "Text").Selected = true;

                Assert.Equal(Sample + "Demo.Text", control.CurrentNode.NodeDescriptor.NodeId.ExpandedText);
                Assert.Equal(Sample + "Demo.Text", control.Selection.Single().NodeDescriptor.NodeId.ExpandedText);
            }
        }
    }
}
