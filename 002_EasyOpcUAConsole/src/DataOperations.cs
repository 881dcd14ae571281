/*
 * Provides a console menu for reading, writing and monitoring one attribute of the current node
 * through the shared Client. Each operation builds its arguments by prompting for values kept in
 * Program's static fields. The previous answer is shown as the default and the new one is stored
 * back, so settings carry over between operations. Every server call runs inside
 * Program.PerformOpcAction, whose bool result decides whether a result is printed. Main attaches a
 * MonitoredItemChanged handler on entry and removes the same delegate on exit, so this handler
 * prints notifications only while Main runs.
 */
using System;
using System.Collections.Generic;
using BriviNex.BaseLib.Console;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.OperationModel;

namespace EasyOpcUAConsole
{
    internal static class DataOperations
    {
        /// <summary>
        /// Gets or sets the <see cref="EasyUAClient"/>.
        /// </summary>
        public static EasyUAClient Client { get; set; }

        private static void EnterAttributeId()
        {
            // The stored AttributeId is the default choice, and the answer replaces it for later
            // reads, writes and subscriptions.
            Program.attributeId = ConsoleDialog.SelectEnum<UAAttributeId>("AttributeId", Program.attributeId);
        }

        #region Helper methods

        /// <summary>
        /// Prompts the user to enter a UAIndexRangeList value without a default value.
        /// </summary>
        /// <param name="promptText">Prompt text to show to the user.</param>
        /// <returns>Value the user entered.</returns>
        public static UAIndexRangeList InputUAIndexRangeList(string promptText)
        {
            // Passing null means the prompt starts with no default text.
            return InputUAIndexRangeList(promptText, null);
        }

        /// <summary>
        /// Prompts the user to enter a UAIndexRangeList value with an optional default value.
        /// </summary>
        /// <param name="promptText">Prompt text to show to the user.</param>
        /// <param name="defaultValue">Default value to use.</param>
        /// <returns>Value the user entered.</returns>
        public static UAIndexRangeList InputUAIndexRangeList(string promptText, UAIndexRangeList defaultValue)
        {
            // A null default gives null prompt text; otherwise the range list is shown in its
            // string form.
            string defaultText = defaultValue != null ? defaultValue.AsString : null;

            UAIndexRangeList value;
            string inputString;
            // TryParse returns null when parsing succeeds, so the prompt repeats until the text
            // parses, and only then is the parsed value returned.
            do
            {
                // Input string
                inputString = ConsoleDialog.InputString(promptText, defaultText);
                // Exit loop on success
            } while (UAIndexRangeList.TryParse(inputString, out value) != null);
            return value;
        }

        /// <summary>
        /// Prompts the user to enter a UAIndexRangeList value with an optional default value, changing the default value to the user value.
        /// </summary>
        /// <param name="promptText">Prompt text to show to the user.</param>
        /// <param name="value">Default value to use and that is changed to user value.</param>
        public static void PromptForValue(string promptText, ref UAIndexRangeList value)
        {
            // Because value is passed by ref, the caller's variable is both the default shown and
            // the place the answer is stored.
            value = InputUAIndexRangeList(promptText, value);
        }
        #endregion

        private static void EnterIndexRangeList()
        {
            // Passing the Program field by ref updates the shared index range list directly.
            PromptForValue("IndexRangeList", ref Program.indexRangeList);
        }

        private static UAAttributeArguments InputUAAttributeArguments()
        {
            // AttributeId and IndexRangeList are prompted first, and the arguments are then built
            // from those updated Program fields plus the current endpoint and node id.
            EnterAttributeId();
            EnterIndexRangeList();
            return new UAAttributeArguments(Program.endpointDescriptor, Program.nodeId, Program.attributeId, Program.indexRangeList);
        }

        private static void EnterMaximumAge()
        {
            // The maximum age is shared by Read and ReadValue, and each prompt keeps the last
            // entered value as its default.
            ConsoleDialog.PromptForValue("MaximumAge [ms]", ref Program.maximumAge);
        }

        private static UAReadArguments InputUAReadArguments()
        {
            var uaAttributeArguments = InputUAAttributeArguments();
            EnterMaximumAge();
            // The stored maximum age becomes UAReadParameters through an explicit cast and is
            // combined with the attribute arguments.
            return new UAReadArguments(uaAttributeArguments, (UAReadParameters)Program.maximumAge);
        }

        private static void Read()
        {
            UAAttributeData attributeData = null;
            // Prompting happens inside the delegate, so user input and the read run together
            // within PerformOpcAction. On failure the method returns without printing.
            bool success = Program.PerformOpcAction(delegate ()
            {
                attributeData = Client.Read(InputUAReadArguments());
            });
            if (!success) return;
            ConsoleDialog.PrintValue("AttributeData", attributeData);
        }

        private static void ReadValue()
        {
            object value = null;
            bool success = Program.PerformOpcAction(delegate ()
            {
                value = Client.ReadValue(InputUAReadArguments());
            });
            if (!success) return;
            ConsoleDialog.PrintValue("Value", value, true);
        }

        private static void EnterTypeCode()
        {
            Program.typeCode = ConsoleDialog.SelectEnum<TypeCode>("TypeCode", Program.typeCode);
        }

        private static void EnterValue()
        {
            // The current value of the shared attribute data, if it has one, is offered as default
            // text.
            string valueText = ConsoleDialog.InputString("Value", (Program.attributeData.Value == null) ? null : Program.attributeData.Value.ToString());

            // Try turning the text into a numeric value, so that it suits the .NET datatype constraints

            if (byte.TryParse(valueText, out byte byteValue))
            {
                // Types are tried from narrowest to widest, and the first parse that succeeds
                // wins. For example, "200" becomes a byte, "-5" and "300" become shorts because
                // byte rejects both, "70000" becomes an int, and a decimal number (parsed with the
                // current culture) becomes a double.
                Program.attributeData.Value = byteValue;
                return;
            }

            if (short.TryParse(valueText, out short shortValue))
            {
                Program.attributeData.Value = shortValue;
                return;
            }

            if (int.TryParse(valueText, out int intValue))
            {
                Program.attributeData.Value = intValue;
                return;
            }

            if (long.TryParse(valueText, out long longValue))
            {
                Program.attributeData.Value = longValue;
                return;
            }

            if (double.TryParse(valueText, out double doubleValue))
            {
                Program.attributeData.Value = doubleValue;
                return;
            }

            // bool is tried after all numeric types and accepts true or false in any letter case.
            // If every parse fails, including on null input, the raw text is stored.
            if (bool.TryParse(valueText, out bool boolValue))
            {
                Program.attributeData.Value = boolValue;
                return;
            }

            // Leave it as string
            Program.attributeData.Value = valueText;
        }

        private static void EnterAttributeData()
        {
            // Both timestamps are converted to UTC after entry; the stored values serve as
            // defaults.
            Program.attributeData.ServerTimestamp = ConsoleDialog.InputDateTime("ServerTimestamp", Program.attributeData.ServerTimestamp).ToUniversalTime();
            Program.attributeData.SourceTimestamp = ConsoleDialog.InputDateTime("SourceTimestamp", Program.attributeData.SourceTimestamp).ToUniversalTime();
            // The status code is edited as its raw Int64 internal value.
            Program.attributeData.StatusCode.InternalValue = ConsoleDialog.InputInt64("StatusCode.Value", Program.attributeData.StatusCode.InternalValue);
            // The value is entered last, after the timestamps and status, into the same shared
            // attribute data.
            EnterValue();
        }

        private static void Write()
        {
            // Write returns nothing to print, so any failure is reported only through
            // PerformOpcAction.
            Program.PerformOpcAction(delegate ()
            {
                Client.Write(InputUAWriteArguments());
            });
        }

        private static void WriteValue()
        {
            Program.PerformOpcAction(delegate ()
            {
                Client.WriteValue(InputUAWriteValueArguments());
            });
        }

        private static UAWriteArguments InputUAWriteArguments()
        {
            var uaAttributeArguments = InputUAAttributeArguments();
            EnterTypeCode();
            EnterAttributeData();
            // The write combines the endpoint and node descriptor from the attribute arguments
            // with the whole shared attribute data (timestamps, status code and value) and the
            // chosen type code.
            return new UAWriteArguments(uaAttributeArguments.EndpointDescriptor, uaAttributeArguments.NodeDescriptor, Program.attributeData, Program.typeCode);
        }

        private static UAWriteValueArguments InputUAWriteValueArguments()
        {
            var uaAttributeArguments = InputUAAttributeArguments();
            EnterTypeCode();
            EnterValue();
            // Only the value is sent here, read from the shared attribute data right after
            // EnterValue has set it.
            return new UAWriteValueArguments(uaAttributeArguments.EndpointDescriptor, uaAttributeArguments.NodeDescriptor, Program.attributeData.Value, Program.typeCode);
        }

        #region Monitored items

        /// <summary>
        /// Enter the subscription parameters.
        /// </summary>
        private static void EnterSubscriptionParameters()
        {
            // Priority and publishing interval are stored back into the shared subscription
            // parameters, which are reused on the next subscribe.
            Program.subscriptionParameters.Priority = ConsoleDialog.InputByte("Priority", Program.subscriptionParameters.Priority);
            Program.subscriptionParameters.PublishingInterval = ConsoleDialog.InputInt32("PublishingInterval [ms]", Program.subscriptionParameters.PublishingInterval);
        }

        private static void EnterDataChangeFilter()
        {
            Program.monitoringParameters.DataChangeFilter.DeadbandType = ConsoleDialog.SelectEnum<UADeadbandType>("DeadbandType", Program.monitoringParameters.DataChangeFilter.DeadbandType);
            Program.monitoringParameters.DataChangeFilter.DeadbandValue = ConsoleDialog.InputDouble("DeadbandValue [% or 1]", Program.monitoringParameters.DataChangeFilter.DeadbandValue);
            Program.monitoringParameters.DataChangeFilter.Trigger = ConsoleDialog.SelectEnum<UADataChangeTrigger>("Trigger", Program.monitoringParameters.DataChangeFilter.Trigger);
        }

        private static void EnterMonitoringParameters()
        {
            // The yes/no default is whether a filter currently exists. Answering yes creates a
            // fresh filter, so the deadband and trigger prompts start from that new object's
            // values rather than earlier answers. Answering no removes the filter.
            bool isDataChangeFilter = ConsoleDialog.SelectYesNo("DataChangeFilter", Program.monitoringParameters.DataChangeFilter != null);
            if (isDataChangeFilter)
            {
                Program.monitoringParameters.DataChangeFilter = new UADataChangeFilter();
                EnterDataChangeFilter();
            }
            else
            {
                Program.monitoringParameters.DataChangeFilter = null;
            }

            // Queue size and sampling interval are asked whether or not a filter is used.
            Program.monitoringParameters.QueueSize = ConsoleDialog.InputInt32("QueueSize", Program.monitoringParameters.QueueSize);
            Program.monitoringParameters.SamplingInterval = ConsoleDialog.InputInt32("SamplingInterval", Program.monitoringParameters.SamplingInterval);
        }

        private static EasyUAMonitoredItemArguments InputUAMonitoredItemArguments()
        {
            var uaAttributeArguments = InputUAAttributeArguments();
            EnterSubscriptionParameters();
            EnterMonitoringParameters();
            // The arguments combine the attribute arguments with the shared monitoring and
            // subscription parameters, which were just updated in that order.
            return new EasyUAMonitoredItemArguments(uaAttributeArguments, Program.monitoringParameters, Program.subscriptionParameters);
        }

        private static void SubscribeUnsubscribeMonitoredItem()
        {
            // The handle stays 0 until the subscribe call assigns it.
            int handle = 0;

            { bool success = Program.PerformOpcAction(delegate ()
            {
                handle = Client.SubscribeMonitoredItem(InputUAMonitoredItemArguments());
            });
            // The extra braces limit success to the subscribe step. If subscribing fails, the
            // method returns and no unsubscribe is attempted.
            if (!success) return; }

            // The item stays subscribed until the user presses Enter; meanwhile changes are
            // printed by the MonitoredItemChanged handler attached in Main.
            Console.ReadLine();

            Program.PerformOpcAction(delegate ()
            {
                // Unsubscribing uses the handle returned by the subscribe call above.
                Client.UnsubscribeMonitoredItem(handle);
            });
        }

        private static void easyUAClient_MonitoredItemChanged(object sender, EasyUAMonitoredItemChangedEventArgs e)
        {
            Console.WriteLine();
            Console.WriteLine("MonitoredItemChanged, EasyUAMonitoredItemChangedEventArgs:");
            ConsoleDialog.Indent();
            // AttributeData is printed only when the notification carries no exception, while the
            // Exception line is printed either way.
            if (e.Exception == null)
            {
                ConsoleDialog.PrintValue("AttributeData", e.AttributeData);
            }
            ConsoleDialog.PrintValue("Exception", e.Exception, false, 2);
            ConsoleDialog.Unindent();
        }
        #endregion

        public static void Main()
        {
            // Subscribe to events
            EasyUAMonitoredItemChangedEventHandler easyUAClient_MonitoredItemChanged_delegate = easyUAClient_MonitoredItemChanged;
            // The delegate is kept in a local so the identical instance can be removed when Main
            // exits.
            Client.MonitoredItemChanged += easyUAClient_MonitoredItemChanged_delegate;

            bool exitLoop = false;

            do
            {
                // Print global values that are used by these operations
                Console.WriteLine();
                Console.WriteLine("Current parameters:");
                ConsoleDialog.Indent();
                ConsoleDialog.PrintValue("EndpointDescriptor", Program.endpointDescriptor);
                ConsoleDialog.PrintValue("NodeId", Program.nodeId);
                ConsoleDialog.PrintValue("SubscriptionParameters", EasyUAClient.AdaptableParameters.Subscription);
                ConsoleDialog.PrintValue("MonitoredItemParameters", EasyUAClient.AdaptableParameters.MonitoredItem);
                ConsoleDialog.Unindent();

                // Prepare the menu dictionary
                var menuDictionary = new SortedDictionary<int, string>();
                menuDictionary[1] = "Read";
                menuDictionary[2] = "ReadValue";
                menuDictionary[3] = "Write";
                menuDictionary[4] = "WriteValue";
                menuDictionary[5] = "Subscribe/UnsubscribeMonitoredItem";
                menuDictionary[0] = "Return";

                // Print menu and get selection
                Console.WriteLine();
                Console.WriteLine("Data operations menu:");
                // The chosen number is dispatched below, and any value without a case simply
                // redisplays the menu.
                var selection = ConsoleDialog.SelectFromMenu("Action", menuDictionary, 0);

                // Work with the selection
                switch (selection)
                {
                    case 1: Read(); break;
                    case 2: ReadValue(); break;
                    case 3: Write(); break;
                    case 4: WriteValue(); break;
                    case 5: SubscribeUnsubscribeMonitoredItem(); break;
                    // Choosing 0 ends the loop, after which the change handler is detached.
                    case 0: exitLoop = true; break;
                }

            } while (exitLoop == false);

            // Unsubscribe from events
            Client.MonitoredItemChanged -= easyUAClient_MonitoredItemChanged_delegate;
        }
    }
}
