using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.CompilerServices;
using BriviNex.BaseLib.Console;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.AddressSpace;

[assembly: InternalsVisibleTo("BriviNex.Tests")]

namespace EasyOpcUAConsole
{
    /// <summary>
    /// Top menu of the console; holds the values that the Browsing and Data operations menus share.
    /// </summary>
    internal static class Program
    {
        internal static UAEndpointDescriptor endpointDescriptor = ConfigurationManager.AppSettings["EndpointDescriptor"];

        internal static bool UseWindowedUI = String.Equals(ConfigurationManager.AppSettings["UseWindowedUI"], "true", StringComparison.OrdinalIgnoreCase);

        internal static UANodeId nodeId = UAObjectIds.ObjectsFolder;

        internal static Stack<UANodeId> nodeIdStack = new Stack<UANodeId>();

        internal static UAAttributeId attributeId = UAAttributeId.Value;

        internal static UAIndexRangeList indexRangeList = new UAIndexRangeList();

        internal static double maximumAge = UAReadParameters.DefaultMaximumAge;

        internal static TypeCode typeCode = TypeCode.Empty;

        internal static UAAttributeData attributeData = new UAAttributeData();

        internal static UASubscriptionParameters subscriptionParameters = new UASubscriptionParameters();

        internal static UAMonitoringParameters monitoringParameters = new UAMonitoringParameters();

        /// <summary>
        /// Performs an OPC operation; a failure is reported, and the menu goes on.
        /// </summary>
        /// <returns><b>true</b> if the action succeeded.</returns>
        internal static bool PerformOpcAction(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception exception) when (exception is UAException || exception is FormatException || exception is ArgumentException
                || exception is LicenseException)
            {
                Console.WriteLine();
                Console.WriteLine("*** Failure: {0}: {1}", exception.GetType().Name, exception.Message);
                Exception baseException = exception.GetBaseException();
                if (!exception.Message.Contains(baseException.Message))
                    Console.WriteLine("    {0}", baseException.Message);
                return false;
            }
        }

        private static void EnterEndpointDescriptor()
        {
            endpointDescriptor = ConsoleDialog.InputString("Enter EndpointDescriptor", endpointDescriptor.UrlString);
        }

        public static void Main()
        {
            var easyUAClient = new EasyUAClient();
            Browsing.Client = easyUAClient;
            DataOperations.Client = easyUAClient;

            bool exitLoop = false;

            do
            {
                Console.WriteLine();
                Console.WriteLine("Current parameters:");
                ConsoleDialog.Indent();
                ConsoleDialog.PrintValue("EndpointDescriptor", endpointDescriptor);
                ConsoleDialog.Unindent();

                var menuDictionary = new SortedDictionary<int, string>();
                menuDictionary[1] = "Enter EndpointDescriptor";
                menuDictionary[2] = "Browsing";
                menuDictionary[3] = "Data operations";
                menuDictionary[0] = "Exit";

                Console.WriteLine();
                Console.WriteLine("Main menu:");
                // Zero is the default selection, so the end of the input exits.
                var selection = ConsoleDialog.SelectFromMenu("Action", menuDictionary, 0);

                switch (selection)
                {
                    case 1: EnterEndpointDescriptor(); break;
                    // A failure that escapes the Browsing menu (a node id that does not parse) is
                    // reported, and the menu is shown again.
                    case 2: while (!PerformOpcAction(Browsing.Main)) { } break;
                    case 3: DataOperations.Main(); break;
                    case 0: exitLoop = true; break;
                }

            } while (exitLoop == false);
        }
    }
}
