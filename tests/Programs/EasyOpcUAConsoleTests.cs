using System;
using System.IO;
using System.Threading;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.OperationModel;
using EasyOpcUAConsole;
using Xunit;

namespace BriviNex.Tests.Programs
{
    // The tests that redirect the console run one at a time, apart from all others.
    [CollectionDefinition("Console", DisableParallelization = true)]
    public class ConsoleCollection
    {
    }

    // Program 002's menus driven through their console input, joined as Program.Main joins them, on the stand-in server.
    [Collection("Console")]
    public class EasyOpcUAConsoleTests : IDisposable
    {
        private const string Demo = "nsu=http://test.org/UA/Demo/;s=Demo.";
        private const string Wait = "<wait>";
        private readonly EasyUAClient _client = new EasyUAClient();

        public EasyOpcUAConsoleTests()
        {
            Browsing.Client = _client;
            DataOperations.Client = _client;
            // A simulated server of its own (one per port), so the writes here meet no other test.
            Program.endpointDescriptor = "opc.tcp://localhost:4842";
            Program.UseWindowedUI = false;
            Program.attributeId = UAAttributeId.Value;
            Program.indexRangeList = new UAIndexRangeList();
            Program.typeCode = TypeCode.Empty;
            Program.attributeData = new UAAttributeData();
            Program.subscriptionParameters = new UASubscriptionParameters();
            Program.monitoringParameters = new UAMonitoringParameters();
            Browsing.ResetNodeId();
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        /// <summary>Runs the menu on the input lines; a line <see cref="Wait"/> runs <paramref name="wait"/> and reads as Enter.</summary>
        private static string Run(Action menu, string input, Action wait = null)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            var output = new StringWriter();
            Console.SetIn(new ScriptReader(input, wait));
            Console.SetOut(output);
            try
            {
                menu();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        private sealed class ScriptReader : StringReader
        {
            private readonly Action _wait;

            public ScriptReader(string input, Action wait) : base(input)
            {
                _wait = wait;
            }

            public override string ReadLine()
            {
                string line = base.ReadLine();
                if (line != Wait)
                    return line;
                _wait();
                return "";
            }
        }

        [Fact]
        public void EnterNodeIdJumpsAndResetReturnsToTheObjectsFolder()
        {
            Program.nodeIdStack.Push(UAObjectIds.ObjectsFolder);
            Run(Browsing.Main, "2\n" + Demo + "Static\n0\n");
            Assert.Equal("Demo.Static", Program.nodeId.StringIdentifier);
            Assert.Empty(Program.nodeIdStack);

            Program.nodeIdStack.Push(Program.nodeId);
            Run(Browsing.Main, "1\n0\n");
            Assert.Equal(UAObjectIds.ObjectsFolder, Program.nodeId);
            Assert.Empty(Program.nodeIdStack);
        }

        [Fact]
        public void SelectByObjectsAndMethodsPushesAndPopStepsBack()
        {
            // Objects: 2 = Demo; under Demo: 3 = Methods; methods of Methods: 1 = Add.
            string output = Run(Browsing.Main, "5\n2\n5\n3\n4\n1\n0\n");
            Assert.Contains("1. Add", output);
            Assert.Equal("Demo.Methods.Add", Program.nodeId.StringIdentifier);
            Assert.Equal(3, Program.nodeIdStack.Count);

            Run(Browsing.Main, "8\n8\n0\n");
            Assert.Equal("Demo", Program.nodeId.StringIdentifier);
            Assert.Single(Program.nodeIdStack);
        }

        [Fact]
        public void SelectByDataNodesVariablesAndProperties()
        {
            Program.nodeId = Demo.TrimEnd('.');
            // Data nodes of Demo: 1 = Static; variables of Static: 1 = Boolean.
            Run(Browsing.Main, "3\n1\n6\n1\n0\n");
            Assert.Equal("Demo.Static.Boolean", Program.nodeId.StringIdentifier);

            Program.nodeId = Demo + "Dynamic.Ramp";
            string output = Run(Browsing.Main, "7\n3\n0\n");
            Assert.Contains("1. Minimum", output);
            Assert.Equal("Demo.Dynamic.Ramp.EngineeringUnits", Program.nodeId.StringIdentifier);
        }

        [Fact]
        public void TraverseNodeTreePrintsThePositionsIndentedByLevel()
        {
            Program.nodeId = Demo + "Dynamic";
            string output = Run(Browsing.Main, "9\n0\n");
            Assert.Contains(Environment.NewLine + "    Ramp: ", output);
            Assert.Contains(Environment.NewLine + "        Minimum: ", output);
        }

        [Fact]
        public void FailuresInBrowsingAreReportedAndTheMenuGoesOnUntilTheInputEnds()
        {
            // Through Program.Main: an unparsable node id, then the windowed UADataDialog (whose licence this
            // machine lacks); the input then ends, which leaves both menus.
            Program.UseWindowedUI = true;
            string output = Run(Program.Main, "2\n2\nns=abc;;x\n3\n");
            int failure = output.IndexOf("*** Failure: UANodeIdFormatException", StringComparison.Ordinal);
            Assert.True(failure > 0);
            Assert.Contains("Browsing menu:", output.Substring(failure));
            failure = output.IndexOf("*** Failure: LicenseException", StringComparison.Ordinal);
            Assert.True(failure > 0);
            Assert.Contains("Main menu:", output.Substring(failure));
        }

        [Fact]
        public void ReadAndReadValue()
        {
            Program.nodeId = Demo + "Static.ReadOnlyInt32";
            string output = Run(DataOperations.Main, "1\nValue\n\n\n2\n\n\n0\n0\n");
            Assert.Contains("AttributeData: 12345 {System.Int32}", output);
            Assert.Contains("Value: 12345", output);
        }

        [Fact]
        public void WriteAndWriteValueReadBack()
        {
            Program.nodeId = Demo + "Static.Int64";
            // Write: TypeCode, ServerTimestamp (none), SourceTimestamp, StatusCode, Value.
            string output = Run(DataOperations.Main, "3\n\n\nInt64\n\n2026-01-02 03:04:05\n\n640\n1\n\n\n\n0\n");
            Assert.Contains("AttributeData: 640 {System.Int64}", output);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Local).ToUniversalTime(),
                _client.Read(new UAReadArguments(Program.endpointDescriptor, Program.nodeId)).SourceTimestamp);

            output = Run(DataOperations.Main, "4\n\n\nInt64\n6400\n2\n\n\n\n0\n");
            Assert.Contains("Value: 6400", output);
        }

        [Fact]
        public void WriteFailuresAreReported()
        {
            // A server timestamp the server does not take, then a value of another type than the variable's.
            Program.nodeId = Demo + "Static.Int32";
            string output = Run(DataOperations.Main, "3\n\n\nInt32\n2026-01-02 03:04:05\n\n\n1\n4\n\n\nEmpty\ntext\n2\n\n\n\n0\n");
            Assert.Contains("BadWriteNotSupported", output);
            Assert.Contains("BadTypeMismatch", output);
            Assert.Contains("Value: 32", output);
        }

        [Fact]
        public void IndexRangeReadsPartOfAnArrayAndBadRangesAreRefusedOrReported()
        {
            Program.nodeId = Demo + "Static.Int32Array";
            // "abc" does not parse and is asked again; 10:20 parses but lies outside the array.
            string output = Run(DataOperations.Main, "2\n\n1:2\n\n2\n\nabc\n10:20\n\n0\n");
            Assert.Contains("[0]: 2", output);
            Assert.Contains("[1]: 3", output);
            int failure = output.IndexOf("BadIndexRangeNoData", StringComparison.Ordinal);
            Assert.True(failure > 0);
            Assert.Contains("Data operations menu:", output.Substring(failure));
        }

        [Fact]
        public void SubscribePrintsChangesUntilEnterThenUnsubscribes()
        {
            Program.nodeId = Demo + "Dynamic.Ramp";
            int changes = 0;
            using (var changed = new CountdownEvent(2))
            {
                _client.MonitoredItemChanged += (sender, e) =>
                {
                    Interlocked.Increment(ref changes);
                    if (!changed.IsSet)
                        changed.Signal();
                };
                // AttributeId, IndexRangeList, Priority, PublishingInterval, DataChangeFilter, QueueSize, SamplingInterval.
                string output = Run(DataOperations.Main, "5\n\n\n\n100\nn\n\n100\n" + Wait + "\n0\n",
                    () => Assert.True(changed.Wait(TimeSpan.FromSeconds(15))));
                Assert.Contains("MonitoredItemChanged, EasyUAMonitoredItemChangedEventArgs:", output);
                Assert.Contains("Exception: (null)", output);

                int count = Volatile.Read(ref changes);
                Thread.Sleep(500);
                Assert.Equal(count, Volatile.Read(ref changes));
            }
        }

        [Fact]
        public void SubscribeWithANegativeDeadbandIsRefused()
        {
            Program.nodeId = Demo + "Dynamic.Ramp";
            // As above, with a filter whose deadband is -5; the rest would finish a subscription.
            string output = Run(DataOperations.Main, "5\n\n\n\n100\ny\n\n-5\n\n\n100\n\n0\n");
            Assert.Contains("*** Failure: ArgumentOutOfRangeException", output);
        }
    }
}
