using System;
using BriviNex.BaseLib.Console;
using BriviNex.EasyOpc.UA.Extensions;
using BriviNex.EasyOpc.UA.Graphs;

namespace EasyOpcUAConsole
{
    /// <summary>
    /// Prints the positions of the node tree under Program.nodeId, each indented by its level.
    /// </summary>
    internal static class XTraverseNodeTree
    {
        public static void Main()
        {
            Console.WriteLine();
            Program.PerformOpcAction(delegate ()
            {
                foreach (UATreePosition treePosition in Browsing.Client.TraverseNodeTree(Program.endpointDescriptor, Program.nodeId))
                {
                    ConsoleDialog.IndentLevel = treePosition.Level;
                    ConsoleDialog.WriteLine("{0}: {1}", treePosition.DisplayName, treePosition.NodeId);
                    // A node that could not be browsed is still listed, with the reason.
                    if (treePosition.BrowseException != null)
                        ConsoleDialog.WriteLine("*** {0}: {1}", treePosition.NodeId, treePosition.BrowseException.Message);
                }
            });
            ConsoleDialog.IndentLevel = 0;
        }
    }
}
