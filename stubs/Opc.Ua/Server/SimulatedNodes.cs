// Stand-in for an OPC UA server (no such server can be had here): the content of the simulated server's
// address space. Namespace 2 holds the "Demo" folder (Static variables that keep what is written, Dynamic
// variables that change over time, properties, and an Add method). The other namespaces hold, generated from
// their name patterns, the changing variables that the Forms test application's ChallengeTest subscribes to
// (by namespace URI "PLC1", "http://www.boschrexroth.com/IndraLogic" and "SYM:", or by index 2, 4 and 4 to 13).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Opc.Ua.Server
{
    internal sealed partial class SimulatedServer
    {
        private static readonly string[] NamespaceTableUris =
        {
            Namespaces.OpcUa,                               // 0
            ServerUri,                                      // 1
            DemoNamespaceUri,                               // 2: Demo, and the "...?DynamicValues/..." strings
            "PLC1",                                         // 3
            "http://test.org/UA/DataItems/",                // 4: DataItem_0000..0999 and i=1..100
            "http://test.org/UA/Numeric/5",                 // 5
            "http://test.org/UA/Numeric/6",                 // 6
            "SYM:",                                         // 7: S7_400/S7_1500 strings and i=1..100
            "http://test.org/UA/Numeric/8",                 // 8: i=1..1000
            "http://test.org/UA/Numeric/9",                 // 9
            "http://test.org/UA/Numeric/10",                // 10
            "http://test.org/UA/Numeric/11",                // 11
            "http://test.org/UA/Numeric/12",                // 12
            "http://test.org/UA/Numeric/13",                // 13
            "http://www.boschrexroth.com/IndraLogic",       // 14
        };

        private static readonly Random Random = new Random();

        private static NodeId S(ushort ns, string id) { return new NodeId(id, ns); }

        private static int Seed(string name) { return name.Aggregate(17, (h, c) => unchecked(h * 31 + c)) & 0x3FF; }

        /// <summary>A value of the type that moves with the time (every quarter second), offset by the seed.</summary>
        private static Func<DateTime, object> Changing(BuiltInType type, int valueRank, int seed, DateTime start)
        {
            return now =>
            {
                long tick = (long)((now - start).TotalMilliseconds / 250) + seed;
                double angle = tick / 20.0;
                object scalar;
                switch (type)
                {
                    case BuiltInType.Boolean: scalar = tick % 2 == 0; break;
                    case BuiltInType.SByte: scalar = (sbyte)(tick % 256 - 128); break;
                    case BuiltInType.Byte: scalar = (byte)(tick % 256); break;
                    case BuiltInType.Int16: scalar = (short)(tick % 65536 - 32768); break;
                    case BuiltInType.UInt16: scalar = (ushort)(tick % 65536); break;
                    case BuiltInType.Int32: scalar = (int)(tick % 100000); break;
                    case BuiltInType.UInt32: scalar = (uint)(tick % 100000); break;
                    case BuiltInType.Int64: scalar = tick * 1000; break;
                    case BuiltInType.UInt64: scalar = (ulong)tick * 1000; break;
                    case BuiltInType.Float: scalar = (float)(Math.Sin(angle) * 100); break;
                    case BuiltInType.Double: scalar = Math.Sin(angle) * 100; break;
                    case BuiltInType.DateTime: scalar = now; break;
                    default: scalar = "Value " + tick.ToString(CultureInfo.InvariantCulture); break;
                }
                if (valueRank < ValueRanks.OneDimension) return scalar;
                Type elementType = TypeInfo.GetSystemType(type, ValueRanks.Scalar);
                Array array = Array.CreateInstance(elementType, 3);
                for (int i = 0; i < 3; i++)
                    array.SetValue(Changing(type, ValueRanks.Scalar, seed + i * 7, start)(now), i);
                return array;
            };
        }

        private static NodeId DataTypeOf(BuiltInType type)
        {
            switch (type)
            {
                case BuiltInType.Boolean: return DataTypeIds.Boolean;
                case BuiltInType.SByte: return DataTypeIds.SByte;
                case BuiltInType.Byte: return DataTypeIds.Byte;
                case BuiltInType.Int16: return DataTypeIds.Int16;
                case BuiltInType.UInt16: return DataTypeIds.UInt16;
                case BuiltInType.Int32: return DataTypeIds.Int32;
                case BuiltInType.UInt32: return DataTypeIds.UInt32;
                case BuiltInType.Int64: return DataTypeIds.Int64;
                case BuiltInType.UInt64: return DataTypeIds.UInt64;
                case BuiltInType.Float: return DataTypeIds.Float;
                case BuiltInType.Double: return DataTypeIds.Double;
                case BuiltInType.DateTime: return DataTypeIds.DateTime;
                default: return DataTypeIds.String;
            }
        }

        private VariableNode Dynamic(NodeId parent, NodeId referenceTypeId, NodeId nodeId, string name, BuiltInType type, int valueRank, bool writable)
        {
            VariableNode node = AddressSpace.Variable(parent, referenceTypeId, nodeId, name, DataTypeOf(type), valueRank, null);
            node.Generator = Changing(type, valueRank, Seed(nodeId.ToString()), _startTime);
            node.AccessLevel = writable ? AccessLevels.CurrentReadOrWrite : AccessLevels.CurrentRead;
            return node;
        }

        private VariableNode Static(NodeId parent, NodeId nodeId, string name, NodeId dataType, int valueRank, object value, bool writable)
        {
            VariableNode node = AddressSpace.Variable(parent, ReferenceTypeIds.Organizes, nodeId, name, dataType, valueRank, value);
            node.AccessLevel = writable ? AccessLevels.CurrentReadOrWrite : AccessLevels.CurrentRead;
            return node;
        }

        private void Property(NodeId parent, string name, NodeId dataType, object value)
        {
            AddressSpace.Variable(parent, ReferenceTypeIds.HasProperty, S(parent.NamespaceIndex, parent.Identifier + "." + name), name, dataType,
                value is Array ? ValueRanks.OneDimension : ValueRanks.Scalar, value);
        }

        private void AddDemoNodes()
        {
            const ushort ns = 2;
            AddressSpace.Folder(ObjectIds.ObjectsFolder, S(ns, "Demo"), "Demo");

            NodeId folder = S(ns, "Demo.Static");
            AddressSpace.Folder(S(ns, "Demo"), folder, "Static");
            Static(folder, S(ns, "Demo.Static.Boolean"), "Boolean", DataTypeIds.Boolean, ValueRanks.Scalar, true, true);
            Static(folder, S(ns, "Demo.Static.Byte"), "Byte", DataTypeIds.Byte, ValueRanks.Scalar, (byte)8, true);
            Static(folder, S(ns, "Demo.Static.Int16"), "Int16", DataTypeIds.Int16, ValueRanks.Scalar, (short)-16, true);
            Static(folder, S(ns, "Demo.Static.Int32"), "Int32", DataTypeIds.Int32, ValueRanks.Scalar, 32, true);
            Static(folder, S(ns, "Demo.Static.UInt32"), "UInt32", DataTypeIds.UInt32, ValueRanks.Scalar, 32u, true);
            Static(folder, S(ns, "Demo.Static.Int64"), "Int64", DataTypeIds.Int64, ValueRanks.Scalar, 64L, true);
            Static(folder, S(ns, "Demo.Static.Float"), "Float", DataTypeIds.Float, ValueRanks.Scalar, 3.5f, true);
            Static(folder, S(ns, "Demo.Static.Double"), "Double", DataTypeIds.Double, ValueRanks.Scalar, 2.25, true);
            Static(folder, S(ns, "Demo.Static.String"), "String", DataTypeIds.String, ValueRanks.Scalar, "Hello", true);
            Static(folder, S(ns, "Demo.Static.DateTime"), "DateTime", DataTypeIds.DateTime, ValueRanks.Scalar, _startTime, true);
            Static(folder, S(ns, "Demo.Static.Int32Array"), "Int32Array", DataTypeIds.Int32, ValueRanks.OneDimension, new[] { 1, 2, 3, 4, 5 }, true);
            Static(folder, S(ns, "Demo.Static.DoubleArray"), "DoubleArray", DataTypeIds.Double, ValueRanks.OneDimension, new[] { 1.5, 2.5, 3.5 }, true);
            Static(folder, S(ns, "Demo.Static.StringArray"), "StringArray", DataTypeIds.String, ValueRanks.OneDimension, new[] { "alpha", "beta", "gamma" }, true);
            Static(folder, S(ns, "Demo.Static.ReadOnlyInt32"), "ReadOnlyInt32", DataTypeIds.Int32, ValueRanks.Scalar, 12345, false);
            Static(folder, S(ns, "Demo.Static.ReadOnlyString"), "ReadOnlyString", DataTypeIds.String, ValueRanks.Scalar, "Read only", false);

            folder = S(ns, "Demo.Dynamic");
            AddressSpace.Folder(S(ns, "Demo"), folder, "Dynamic");
            VariableNode ramp = AddressSpace.Variable(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Ramp"), "Ramp", DataTypeIds.Double, ValueRanks.Scalar, null);
            ramp.Generator = now => (now - _startTime).TotalSeconds % 100.0;
            ramp.Description = new LocalizedText("en", "Rises from 0 to 100 in 100 seconds, then starts again.");
            Property(ramp.NodeId, "Minimum", DataTypeIds.Double, 0.0);
            Property(ramp.NodeId, "Maximum", DataTypeIds.Double, 100.0);
            Property(ramp.NodeId, "EngineeringUnits", DataTypeIds.String, "s");
            VariableNode random = AddressSpace.Variable(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Random"), "Random", DataTypeIds.Int32, ValueRanks.Scalar, null);
            random.Generator = now => { lock (Random) return Random.Next(0, 1000); };
            random.Description = new LocalizedText("en", "A random number from 0 to 999 at each sample.");
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Sine"), "Sine", BuiltInType.Double, ValueRanks.Scalar, false);
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Float"), "Float", BuiltInType.Float, ValueRanks.Scalar, false);
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Counter"), "Counter", BuiltInType.UInt32, ValueRanks.Scalar, false);
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Toggle"), "Toggle", BuiltInType.Boolean, ValueRanks.Scalar, false);
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.String"), "String", BuiltInType.String, ValueRanks.Scalar, false);
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.Int32Array"), "Int32Array", BuiltInType.Int32, ValueRanks.OneDimension, false);
            Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, "Demo.Dynamic.CurrentTime"), "CurrentTime", BuiltInType.DateTime, ValueRanks.Scalar, false);

            NodeId methods = S(ns, "Demo.Methods");
            AddressSpace.Object(S(ns, "Demo"), ReferenceTypeIds.Organizes, methods, "Methods", ObjectTypeIds.BaseObjectType);
            MethodNode add = AddressSpace.Add(new MethodNode(S(ns, "Demo.Methods.Add"), new QualifiedName("Add", ns), "Add")
            {
                Description = new LocalizedText("en", "Returns the sum of two numbers."),
                InputArguments = new[] { new Argument("a", DataTypeIds.Double, ValueRanks.Scalar, "First addend"), new Argument("b", DataTypeIds.Double, ValueRanks.Scalar, "Second addend") },
                OutputArguments = new[] { new Argument("sum", DataTypeIds.Double, ValueRanks.Scalar, "a + b") },
                Handler = inputs => new object[] { (double)inputs[0] + (double)inputs[1] },
            });
            AddressSpace.AddReference(methods, ReferenceTypeIds.HasComponent, add.NodeId);
            AddressSpace.Variable(add.NodeId, ReferenceTypeIds.HasProperty, S(ns, "Demo.Methods.Add.InputArguments"), "InputArguments",
                DataTypeIds.Argument, ValueRanks.OneDimension, add.InputArguments.Select(a => new ExtensionObject(a)).ToArray());
            AddressSpace.Variable(add.NodeId, ReferenceTypeIds.HasProperty, S(ns, "Demo.Methods.Add.OutputArguments"), "OutputArguments",
                DataTypeIds.Argument, ValueRanks.OneDimension, add.OutputArguments.Select(a => new ExtensionObject(a)).ToArray());
        }

        /// <summary>The built-in type a ChallengeTest variable name implies (its type keyword or prefix).</summary>
        private static BuiltInType TypeFromName(string name)
        {
            string n = name.ToLowerInvariant();
            var table = new (string key, BuiltInType type)[]
            {
                ("bstrarray", BuiltInType.String), ("bstr", BuiltInType.String), ("string", BuiltInType.String), ("wstr", BuiltInType.String), ("str", BuiltInType.String),
                ("bool", BuiltInType.Boolean), ("uint64", BuiltInType.UInt64), ("int32", BuiltInType.Int32), ("int16", BuiltInType.Int16),
                ("double", BuiltInType.Double), ("float", BuiltInType.Float), ("lreal", BuiltInType.Double), ("real", BuiltInType.Float),
                ("ui1", BuiltInType.Byte), ("ui2", BuiltInType.UInt16), ("ui4", BuiltInType.UInt32), ("i1", BuiltInType.SByte), ("i2", BuiltInType.Int16),
                ("i4", BuiltInType.Int32), ("r4", BuiltInType.Float), ("r8", BuiltInType.Double), ("ulint", BuiltInType.UInt64), ("udint", BuiltInType.UInt32),
                ("usint", BuiltInType.Byte), ("uint", BuiltInType.UInt16), ("lint", BuiltInType.Int64), ("dint", BuiltInType.Int32), ("sint", BuiltInType.SByte),
                ("int", BuiltInType.Int16), ("lword", BuiltInType.UInt64), ("ltime", BuiltInType.UInt64), ("dword", BuiltInType.UInt32), ("word", BuiltInType.UInt16),
                ("byte", BuiltInType.Byte), ("date", BuiltInType.UInt32), ("time", BuiltInType.UInt32), ("tod", BuiltInType.UInt32),
            };
            string last = n.Substring(Math.Max(n.LastIndexOfAny(new[] { '.', '/' }) + 1, 0));
            foreach (var entry in table)
                if (last.Contains(entry.key) || n.Contains("/" + entry.key + "/")) return entry.type;
            return BuiltInType.Double;
        }

        private void Group(ushort ns, string folderName, IEnumerable<string> identifiers)
        {
            NodeId folder = S(ns, folderName);
            AddressSpace.Folder(ObjectIds.ObjectsFolder, folder, folderName);
            foreach (string id in identifiers)
            {
                BuiltInType type = TypeFromName(id);
                int rank = id.EndsWith("ARRAY", StringComparison.Ordinal) ? ValueRanks.OneDimension : ValueRanks.Scalar;
                string name = id.Substring(Math.Max(id.LastIndexOfAny(new[] { '.', '/', '?' }) + 1, 0));
                Dynamic(folder, ReferenceTypeIds.Organizes, S(ns, id), name, type, rank, id.Contains("ReadWrite"));
            }
        }

        private void NumericGroup(ushort ns, int count)
        {
            NodeId folder = S(ns, "Numeric" + ns.ToString(CultureInfo.InvariantCulture));
            AddressSpace.Folder(ObjectIds.ObjectsFolder, folder, folder.Identifier.ToString());
            var types = new[] { BuiltInType.Double, BuiltInType.Int32, BuiltInType.Boolean, BuiltInType.Float };
            for (uint i = 1; i <= count; i++)
                Dynamic(folder, ReferenceTypeIds.Organizes, new NodeId(i, ns), "Item" + i.ToString("D4", CultureInfo.InvariantCulture),
                    types[i % types.Length], ValueRanks.Scalar, true);
        }

        private void AddChallengeNodes()
        {
            string[] plcTypes = { "dyn_BOOL", "dyn_BOOLx", "dyn_BSTR_0", "dyn_BSTR_1", "dyn_BSTR_2", "dyn_BSTRARRAY", "dyn_I1", "dyn_I1x", "dyn_I2",
                "dyn_I2x", "dyn_I4", "dyn_I4x", "dyn_R4", "dyn_R4x", "dyn_R8", "dyn_R8x", "dyn_UI1", "dyn_UI1x", "dyn_UI2", "dyn_UI2x", "dyn_UI4", "dyn_UI4x" };
            Group(3, "GVL_dynamic", plcTypes.Select(t => "GVL_dynamic." + t));

            string[] indraTypes = { "bBool", "byByte", "diDint", "dwDate", "dwDateTime", "dwDword", "dwTime", "dwTimeDay", "dwTod", "iInt", "liLint",
                "lrLreal", "lwLtime", "lwLword", "rReal", "siSint", "strString", "udiUdint", "uiUint", "uliUlint", "usiUsint", "wstrWstring", "wWord" };
            Group(14, "Application.DYNDATA", indraTypes.Select(t => "Application.DYNDATA." + t));

            const string prefix = "28f9ab99-04c9-45f1-9d9e-a5b1d95fa1dd?DynamicValues/Scalar/ReadWrite/";
            Group(2, "DynamicValues", Enumerable.Range(1, 100).SelectMany(i => new[]
            {
                string.Format(CultureInfo.InvariantCulture, prefix + "Booleans/Boolean{0:D3}", i),
                string.Format(CultureInfo.InvariantCulture, prefix + "Int32/Int32_{0:D3}", i),
                string.Format(CultureInfo.InvariantCulture, prefix + "UInt64/UInt64_{0:D3}", i),
                string.Format(CultureInfo.InvariantCulture, prefix + "Double/Double{0:D3}", i),
                string.Format(CultureInfo.InvariantCulture, prefix + "String/String{0:D3}", i),
            }));

            Group(4, "DataItems", Enumerable.Range(0, 1000).Select(i => string.Format(CultureInfo.InvariantCulture, "DataItem_{0:D4}", i)));

            foreach (string plc in new[] { "S7_400", "S7_1500" })
                Group(7, plc, Enumerable.Range(1, 100).SelectMany(i => new[] { "Bool", "Float", "Int16", "String" }
                    .Select(t => string.Format(CultureInfo.InvariantCulture, "{0}.Dynamic.Scalar.ReadWrite.{1}{2:D3}", plc, t, i))));

            for (ushort ns = 4; ns <= 13; ns++)
                NumericGroup(ns, ns == 8 ? 1000 : 100);
        }
    } // SimulatedServer
}
