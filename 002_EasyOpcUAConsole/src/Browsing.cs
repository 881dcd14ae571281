/*
 * Implements a console menu that moves a shared current node id through an OPC UA address space.
 * Each choice reads or replaces Program.nodeId. Picking a node from a browse result first pushes
 * the previous id onto Program.nodeIdStack, so the pop choice can step back. Reset and manual
 * entry clear that stack. Console browse calls run through Program.PerformOpcAction using the
 * Client property and the shared endpoint descriptor, while the windowed data-node path hands both
 * descriptors to a dialog instead.
 */
using System;
using System.Collections.Generic;
using BriviNex.BaseLib.Console;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Forms.Browsing;
using BriviNex.EasyOpc.UA.OperationModel;

namespace EasyOpcUAConsole
{
    /// <summary>
    /// Holds no state of its own beyond Client; every method reads and writes the static browsing
    /// fields on Program.
    /// </summary>
    internal static class Browsing
    {
        /// <summary>
        /// Gets or sets the <see cref="EasyUAClient"/>.
        /// </summary>
        public static EasyUAClient Client { get; set; } = null;

        /// <summary>
        /// Resets browsing.
        /// </summary>
        public static void ResetNodeId()
        {
            // Returning to the Objects folder also empties the stack, because the ids pushed while
            // reaching the old node no longer lead back from the new starting point.
            Program.nodeId = UAObjectIds.ObjectsFolder;
            Program.nodeIdStack.Clear();
        }

        private static void EnterNodeId()
        {
            // The current id is offered as default text, and the typed string is cast back to a
            // UANodeId. The stack is cleared because the new id was not reached by browsing from
            // the old one.
            Program.nodeId = (UANodeId)ConsoleDialog.InputString("Enter NodeId", (string)Program.nodeId);
            Program.nodeIdStack.Clear();
        }

        /// <summary>
        /// Present a list of nodes and make the user select one.
        /// </summary>
        private static void SelectNodeId(IEnumerable<UANodeElement> nodeElementCollection)
        {
            // The normal dictionary retains the order of initialization.
            var entries = new Dictionary<UANodeElement, string>();

            // Write the node elements with their properties
            foreach (var nodeElement in nodeElementCollection)
            {
                // Each element is printed in full under its browse name, but the selection menu
                // built below labels it by display name.
                Console.WriteLine();
                // A null selection (the Return entry) leaves both the current id and the stack
                // unchanged; any other pick pushes the old id before replacing it.
                ConsoleDialog.PrintValue((string)nodeElement.BrowseName, nodeElement);
                // Add to dictionary
                entries[nodeElement] = nodeElement.DisplayName;
            }

            // Write the menu
            Console.WriteLine();
            // Explicit type is given in order to avoid ambiguous method call (weird C# behavior)
            UANodeElement selected = ConsoleDialog.SelectItem<UANodeElement>("Select NodeId", "Return", entries);

            // Work with the selection
            if (selected != null)
            {
                // Remember the current node id for Pop operation
                Program.nodeIdStack.Push(Program.nodeId);

                // Set selected value as the current node id
                Program.nodeId = selected.NodeId;
            }
        }

        private static void SelectNodeIdByBrowseDataNodes()
        {
            // In windowed mode the dialog starts at the current endpoint and node. Its
            // NodeDescriptor is copied back only when it closes with OK. This path pushes nothing
            // onto the stack, so Pop does not return to the id that was current before.
            if (Program.UseWindowedUI)
            {
                var uaDataDialog = new UADataDialog
                {
                    EndpointDescriptor = Program.endpointDescriptor,
                    NodeDescriptor = Program.nodeId
                };
                if (uaDataDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Program.nodeId = (UANodeId)uaDataDialog.NodeDescriptor;
                }
            }
            else
            {
                // In console mode the data nodes under the current id are listed, and SelectNodeId
                // lets the user pick one.
                Program.PerformOpcAction(delegate ()
                {
                    SelectNodeId(Client.BrowseDataNodes(Program.endpointDescriptor, Program.nodeId));
                });
            }
        }

        /// <summary>
        /// This method and the three after it differ only in which Client browse call supplies the
        /// children of the current node; each runs inside PerformOpcAction.
        /// </summary>
        private static void SelectNodeIdByBrowseMethods()
        {
            Program.PerformOpcAction(delegate ()
            {
                SelectNodeId(Client.BrowseMethods(Program.endpointDescriptor, Program.nodeId));
            });
        }

        private static void SelectNodeIdByBrowseObjects()
        {
            Program.PerformOpcAction(delegate ()
            {
                SelectNodeId(Client.BrowseObjects(Program.endpointDescriptor, Program.nodeId));
            });
        }

        private static void SelectNodeIdByBrowseVariables()
        {
            Program.PerformOpcAction(delegate ()
            {
                SelectNodeId(Client.BrowseDataVariables(Program.endpointDescriptor, Program.nodeId));
            });
        }

        private static void SelectNodeIdByBrowseProperties()
        {
            Program.PerformOpcAction(delegate ()
            {
                SelectNodeId(Client.BrowseProperties(Program.endpointDescriptor, Program.nodeId));
            });
        }

        private static void PopNodeIdFromStack()
        {
            // On an empty stack this does nothing, so repeated pops stop at the id where browsing
            // began.
            if (Program.nodeIdStack.Count != 0)
            {
                Program.nodeId = Program.nodeIdStack.Pop();
            }
        }

        /// <summary>
        /// Each pass prints the shared parameters, shows the numbered menu and runs one action; the
        /// loop repeats until 0 is chosen.
        /// </summary>
        public static void Main()
        {
            bool exitLoop = false;

            do
            {
                // Print global values that are used by these operations
                Console.WriteLine();
                Console.WriteLine("Current parameters:");
                ConsoleDialog.Indent();
                ConsoleDialog.PrintValue("EndpointDescriptor", Program.endpointDescriptor);
                ConsoleDialog.PrintValue("NodeId", Program.nodeId);
                // The stack length is the number of Pop steps still available.
                ConsoleDialog.PrintValue("NodeId stack length", Program.nodeIdStack.Count);
                ConsoleDialog.Unindent();

                // Prepare the menu dictionary
                var menuDictionary = new SortedDictionary<int, string>();
                menuDictionary[1] = "Reset NodeId";
                menuDictionary[2] = "Enter NodeId";
                menuDictionary[3] = "Select NodeId by BrowseDataNodes";
                menuDictionary[4] = "Select NodeId by BrowseMethods";
                menuDictionary[5] = "Select NodeId by BrowseObjects";
                menuDictionary[6] = "Select NodeId by BrowseVariables";
                menuDictionary[7] = "Select NodeId by BrowseProperties";
                menuDictionary[8] = "Pop NodeId from stack";
                menuDictionary[9] = "Experimental: Traverse node tree";
                menuDictionary[0] = "Return";

                // Print menu and get selection
                Console.WriteLine();
                Console.WriteLine("Browsing menu:");
                var selection = ConsoleDialog.SelectFromMenu("Action", menuDictionary, 0);

                // Work with the selection
                switch (selection)
                {
                    case 1: ResetNodeId(); break;
                    case 2: EnterNodeId(); break;

                    case 3: SelectNodeIdByBrowseDataNodes(); break;
                    case 4: SelectNodeIdByBrowseMethods(); break;
                    case 5: SelectNodeIdByBrowseObjects(); break;
                    case 6: SelectNodeIdByBrowseVariables(); break;
                    case 7: SelectNodeIdByBrowseProperties(); break;
                    case 8: PopNodeIdFromStack(); break;
                    // Control passes to XTraverseNodeTree.Main, and this menu loop resumes when it
                    // returns.
                    case 9: XTraverseNodeTree.Main(); break;

                    case 0: exitLoop = true; break;
                }

            } while (exitLoop == false);
        }
    }
}
