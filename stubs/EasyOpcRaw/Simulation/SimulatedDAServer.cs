// Stand-in for a COM OPC Data Access server (the servers the native raw engine, part 023, reaches
// over COM/DCOM): a small in-process simulated server with a browse tree, items of several types,
// standard DA properties, values that change over time and writable registers. No COM, no network.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpcRaw.Simulation
{
    /// <summary>
    /// One item (leaf) of the simulated address space.
    /// </summary>
    internal sealed class SimulatedDAItem
    {
        public const int AccessReadable = 1;
        public const int AccessWritable = 2;

        private readonly object _sync = new object();
        private readonly Func<DateTime, Tuple<object, DateTime>> _generator;
        private object _value;
        private DateTime _timestamp;

        public SimulatedDAItem(string itemId, VarEnum dataType, int accessRights, string description,
            Func<DateTime, Tuple<object, DateTime>> generator, object initialValue)
        {
            ItemId = itemId;
            DataType = dataType;
            AccessRights = accessRights;
            Description = description;
            _generator = generator;
            _value = initialValue;
            _timestamp = DateTime.UtcNow;
        }

        public string ItemId { get; private set; }
        public VarEnum DataType { get; private set; }
        public int AccessRights { get; private set; }
        public string Description { get; private set; }
        public float ScanRate { get { return 100f; } }

        /// <summary>EU range of an analog item, or null.</summary>
        public double[] EURange { get; set; }
        public string EngineeringUnits { get; set; }

        /// <summary>Current value and its UTC timestamp; quality is always good (0xC0).</summary>
        public Tuple<object, DateTime> Read(DateTime utcNow)
        {
            if (_generator != null)
                return _generator(utcNow);
            lock (_sync)
                return Tuple.Create(_value, _timestamp);
        }

        /// <summary>Stores a value into a writable item; returns an HRESULT.</summary>
        public int Write(object value, DateTime utcNow)
        {
            if ((AccessRights & AccessWritable) == 0)
                return OpcErrors.OPC_E_BADRIGHTS;
            object converted;
            if (!TryConvert(value, DataType, out converted))
                return OpcErrors.OPC_E_BADTYPE;
            lock (_sync)
            {
                _value = converted;
                _timestamp = utcNow;
            }
            return OpcErrors.S_OK;
        }

        /// <summary>Converts a value to the .NET type of a COM variant type.</summary>
        public static bool TryConvert(object value, VarEnum dataType, out object result)
        {
            result = null;
            Type type = ClrType(dataType);
            if (type == null || value == null)
                return false;
            try
            {
                if (type == typeof(DateTime) && value is double)
                    result = DateTime.FromOADate((double)value);
                else
                    result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                return false;
            }
        }

        public static Type ClrType(VarEnum dataType)
        {
            switch (dataType)
            {
                case VarEnum.VT_BOOL: return typeof(bool);
                case VarEnum.VT_I1: return typeof(sbyte);
                case VarEnum.VT_UI1: return typeof(byte);
                case VarEnum.VT_I2: return typeof(short);
                case VarEnum.VT_UI2: return typeof(ushort);
                case VarEnum.VT_I4: return typeof(int);
                case VarEnum.VT_UI4: return typeof(uint);
                case VarEnum.VT_I8: return typeof(long);
                case VarEnum.VT_UI8: return typeof(ulong);
                case VarEnum.VT_R4: return typeof(float);
                case VarEnum.VT_R8: return typeof(double);
                case VarEnum.VT_CY: return typeof(decimal);
                case VarEnum.VT_DATE: return typeof(DateTime);
                case VarEnum.VT_BSTR: return typeof(string);
                default: return null;
            }
        }
    }


    /// <summary>
    /// A branch or leaf of the simulated browse tree.
    /// </summary>
    internal sealed class SimulatedDANode
    {
        public SimulatedDANode(string name, string itemId, SimulatedDAItem item)
        {
            Name = name;
            ItemId = itemId;
            Item = item;
            Children = new List<SimulatedDANode>();
        }

        public string Name { get; private set; }
        public string ItemId { get; private set; }
        /// <summary>The item of a leaf; null for a branch.</summary>
        public SimulatedDAItem Item { get; private set; }
        public List<SimulatedDANode> Children { get; private set; }
        public bool IsBranch { get { return Item == null; } }
    }


    /// <summary>
    /// A simulated OPC DA server: its address space, reads, writes, browsing and properties.
    /// </summary>
    internal sealed class SimulatedDAServer
    {
        // Standard OPC DA property IDs.
        public const int PropDataType = 1;
        public const int PropValue = 2;
        public const int PropQuality = 3;
        public const int PropTimestamp = 4;
        public const int PropAccessRights = 5;
        public const int PropScanRate = 6;
        public const int PropEUType = 7;
        public const int PropEUInfo = 8;
        public const int PropEngineeringUnits = 100;
        public const int PropDescription = 101;
        public const int PropHighEU = 102;
        public const int PropLowEU = 103;

        public const short QualityGood = 0xC0;

        private readonly DateTime _startTime = DateTime.UtcNow;
        private readonly Random _random = new Random();
        private readonly Dictionary<string, SimulatedDAItem> _items =
            new Dictionary<string, SimulatedDAItem>(StringComparer.OrdinalIgnoreCase);

        public SimulatedDAServer(string progId, Guid clsid, string vendor, string description)
        {
            ProgId = progId;
            Clsid = clsid;
            Vendor = vendor;
            Description = description;
            Root = new SimulatedDANode("", "", null);
            BuildAddressSpace();
        }

        public string ProgId { get; private set; }
        public Guid Clsid { get; private set; }
        public string Vendor { get; private set; }
        public string Description { get; private set; }
        public SimulatedDANode Root { get; private set; }

        #region Address space

        private void BuildAddressSpace()
        {
            SimulatedDANode demo = AddBranch(Root, "Demo");
            AddItem(demo, "Ramp", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Ramp from 0 to 100 with a period of 10 seconds.", Ramp(0, 100, 10), null).EURange = new double[] { 0, 100 };
            AddItem(demo, "Random", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Random value between 0 and 100, changing every second.", RandomValue(1), null);
            AddItem(demo, "Register", VarEnum.VT_R8, SimulatedDAItem.AccessReadable | SimulatedDAItem.AccessWritable,
                "Register that keeps the value written.", null, 0d);

            SimulatedDANode simulation = AddBranch(Root, "Simulation");
            AddItem(simulation, "Ramp 0:100 (10 s)", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Ramp from 0 to 100 with a period of 10 seconds.", Ramp(0, 100, 10), null).EURange = new double[] { 0, 100 };
            AddItem(simulation, "Ramp 0:100 (1 s)", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Ramp from 0 to 100 with a period of 1 second.", Ramp(0, 100, 1), null).EURange = new double[] { 0, 100 };
            AddItem(simulation, "Random (1 s)", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Random value between 0 and 100, changing every second.", RandomValue(1), null);
            AddItem(simulation, "Random (10 s)", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Random value between 0 and 100, changing every 10 seconds.", RandomValue(10), null);
            AddItem(simulation, "Incrementing (1 s)", VarEnum.VT_I4, SimulatedDAItem.AccessReadable,
                "Integer incremented every second.", Incrementing(1), null);
            AddItem(simulation, "Incrementing (10 s)", VarEnum.VT_I4, SimulatedDAItem.AccessReadable,
                "Integer incremented every 10 seconds.", Incrementing(10), null);

            const int readWrite = SimulatedDAItem.AccessReadable | SimulatedDAItem.AccessWritable;
            AddRegister(simulation, "BOOL", VarEnum.VT_BOOL, false);
            AddRegister(simulation, "I1", VarEnum.VT_I1, (sbyte)0);
            AddRegister(simulation, "UI1", VarEnum.VT_UI1, (byte)0);
            AddRegister(simulation, "I2", VarEnum.VT_I2, (short)0);
            AddRegister(simulation, "UI2", VarEnum.VT_UI2, (ushort)0);
            AddRegister(simulation, "I4", VarEnum.VT_I4, 0);
            AddRegister(simulation, "UI4", VarEnum.VT_UI4, 0u);
            AddRegister(simulation, "R4", VarEnum.VT_R4, 0f);
            AddRegister(simulation, "R8", VarEnum.VT_R8, 0d);
            AddRegister(simulation, "CY", VarEnum.VT_CY, 0m);
            AddRegister(simulation, "DATE", VarEnum.VT_DATE, new DateTime(2000, 1, 1));
            AddRegister(simulation, "BSTR", VarEnum.VT_BSTR, "");
            AddItem(simulation, "ReadOnly_I4", VarEnum.VT_I4, SimulatedDAItem.AccessReadable,
                "Constant read-only integer.", null, 42);
            AddItem(simulation, "WriteOnly_I4", VarEnum.VT_I4, SimulatedDAItem.AccessWritable,
                "Write-only integer register.", null, 0);

            SimulatedDANode trends = AddBranch(simulation, "Trends");
            AddItem(trends, "Sine (10 s)", VarEnum.VT_R8, SimulatedDAItem.AccessReadable,
                "Sine wave between -1 and 1 with a period of 10 seconds.", Sine(10), null).EURange = new double[] { -1, 1 };
            AddItem(trends, "Square (10 s)", VarEnum.VT_BOOL, SimulatedDAItem.AccessReadable,
                "Boolean toggled every 5 seconds.", Square(10), null);

            SimulatedDANode registers = AddBranch(simulation, "Registers");
            AddItem(registers, "Setpoint", VarEnum.VT_R8, readWrite, "Writable setpoint.", null, 50d).EngineeringUnits = "%";
        }

        private static SimulatedDANode AddBranch(SimulatedDANode parent, string name)
        {
            var node = new SimulatedDANode(name, Combine(parent.ItemId, name), null);
            parent.Children.Add(node);
            return node;
        }

        private SimulatedDAItem AddItem(SimulatedDANode parent, string name, VarEnum dataType, int accessRights,
            string description, Func<DateTime, Tuple<object, DateTime>> generator, object initialValue)
        {
            string itemId = Combine(parent.ItemId, name);
            var item = new SimulatedDAItem(itemId, dataType, accessRights, description, generator, initialValue);
            _items.Add(itemId, item);
            parent.Children.Add(new SimulatedDANode(name, itemId, item));
            return item;
        }

        private void AddRegister(SimulatedDANode parent, string typeName, VarEnum dataType, object initialValue)
        {
            AddItem(parent, "Register_" + typeName, dataType,
                SimulatedDAItem.AccessReadable | SimulatedDAItem.AccessWritable,
                "Register of type " + typeName + " that keeps the value written.", null, initialValue);
        }

        private static string Combine(string parentItemId, string name)
        {
            return string.IsNullOrEmpty(parentItemId) ? name : parentItemId + "." + name;
        }

        private Func<DateTime, Tuple<object, DateTime>> Ramp(double low, double high, double periodSeconds)
        {
            return now =>
            {
                double t = (now - _startTime).TotalSeconds % periodSeconds;
                return Tuple.Create((object)(low + (high - low) * t / periodSeconds), now);
            };
        }

        private Func<DateTime, Tuple<object, DateTime>> Sine(double periodSeconds)
        {
            return now =>
            {
                double t = (now - _startTime).TotalSeconds;
                return Tuple.Create((object)Math.Sin(2 * Math.PI * t / periodSeconds), now);
            };
        }

        private Func<DateTime, Tuple<object, DateTime>> Square(double periodSeconds)
        {
            return now =>
            {
                long step = (long)Math.Floor((now - _startTime).TotalSeconds / (periodSeconds / 2));
                return Tuple.Create((object)(step % 2 == 1), _startTime.AddSeconds(step * periodSeconds / 2));
            };
        }

        private Func<DateTime, Tuple<object, DateTime>> Incrementing(double periodSeconds)
        {
            return now =>
            {
                long step = (long)Math.Floor((now - _startTime).TotalSeconds / periodSeconds);
                return Tuple.Create((object)(int)step, _startTime.AddSeconds(step * periodSeconds));
            };
        }

        /// <summary>A new random value each period; reads within one period see the same value.</summary>
        private Func<DateTime, Tuple<object, DateTime>> RandomValue(double periodSeconds)
        {
            long lastStep = -1;
            double value = 0;
            return now =>
            {
                long step = (long)Math.Floor((now - _startTime).TotalSeconds / periodSeconds);
                lock (_random)
                {
                    if (step != lastStep)
                    {
                        lastStep = step;
                        value = _random.NextDouble() * 100;
                    }
                    return Tuple.Create((object)value, _startTime.AddSeconds(step * periodSeconds));
                }
            };
        }

        #endregion


        #region Operations

        /// <summary>Finds an item; returns an HRESULT for an ID that is empty or not in the address space.</summary>
        public int FindItem(string itemId, out SimulatedDAItem item)
        {
            item = null;
            if (string.IsNullOrEmpty(itemId))
                return OpcErrors.OPC_E_INVALIDITEMID;
            return _items.TryGetValue(itemId, out item) ? OpcErrors.S_OK : OpcErrors.OPC_E_UNKNOWNITEMID;
        }

        /// <summary>Finds a node by its item ID; an empty ID is the root.</summary>
        public int FindNode(string itemId, out SimulatedDANode node)
        {
            node = string.IsNullOrEmpty(itemId) ? Root : FindNode(Root, itemId);
            return (node != null) ? OpcErrors.S_OK : OpcErrors.OPC_E_UNKNOWNITEMID;
        }

        private static SimulatedDANode FindNode(SimulatedDANode parent, string itemId)
        {
            foreach (SimulatedDANode child in parent.Children)
            {
                if (string.Equals(child.ItemId, itemId, StringComparison.OrdinalIgnoreCase))
                    return child;
                if (child.IsBranch && itemId.StartsWith(child.ItemId + ".", StringComparison.OrdinalIgnoreCase))
                {
                    SimulatedDANode found = FindNode(child, itemId);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>Reads an item: value, quality and timestamp, or an HRESULT failure.</summary>
        public int Read(string itemId, out object value, out short quality, out DateTime timestamp)
        {
            value = null;
            quality = 0;
            timestamp = DateTime.MinValue;
            SimulatedDAItem item;
            int hr = FindItem(itemId, out item);
            if (hr < 0)
                return hr;
            if ((item.AccessRights & SimulatedDAItem.AccessReadable) == 0)
                return OpcErrors.OPC_E_BADRIGHTS;
            Tuple<object, DateTime> vt = item.Read(DateTime.UtcNow);
            value = vt.Item1;
            quality = QualityGood;
            timestamp = vt.Item2;
            return OpcErrors.S_OK;
        }

        public int Write(string itemId, object value)
        {
            SimulatedDAItem item;
            int hr = FindItem(itemId, out item);
            return (hr < 0) ? hr : item.Write(value, DateTime.UtcNow);
        }

        /// <summary>Property IDs available on an item.</summary>
        public int[] GetPropertyIds(SimulatedDAItem item)
        {
            var ids = new List<int> { PropDataType, PropValue, PropQuality, PropTimestamp, PropAccessRights, PropScanRate, PropEUType };
            if (item.EURange != null)
                ids.Add(PropEUInfo);
            if (item.EngineeringUnits != null)
                ids.Add(PropEngineeringUnits);
            ids.Add(PropDescription);
            if (item.EURange != null)
            {
                ids.Add(PropHighEU);
                ids.Add(PropLowEU);
            }
            return ids.ToArray();
        }

        public static string GetPropertyDescription(int propertyId)
        {
            switch (propertyId)
            {
                case PropDataType: return "Item Canonical DataType";
                case PropValue: return "Item Value";
                case PropQuality: return "Item Quality";
                case PropTimestamp: return "Item Timestamp";
                case PropAccessRights: return "Item Access Rights";
                case PropScanRate: return "Server Scan Rate";
                case PropEUType: return "Item EU Type";
                case PropEUInfo: return "Item EUInfo";
                case PropEngineeringUnits: return "EU Units";
                case PropDescription: return "Item Description";
                case PropHighEU: return "High EU";
                case PropLowEU: return "Low EU";
                default: return "";
            }
        }

        public static VarEnum GetPropertyDataType(int propertyId, SimulatedDAItem item)
        {
            switch (propertyId)
            {
                case PropDataType: return VarEnum.VT_I2;
                case PropValue: return item.DataType;
                case PropQuality: return VarEnum.VT_I2;
                case PropTimestamp: return VarEnum.VT_DATE;
                case PropAccessRights: return VarEnum.VT_I4;
                case PropScanRate: return VarEnum.VT_R4;
                case PropEUType: return VarEnum.VT_I4;
                case PropEUInfo: return VarEnum.VT_ARRAY | VarEnum.VT_R8;
                case PropHighEU:
                case PropLowEU: return VarEnum.VT_R8;
                default: return VarEnum.VT_BSTR;
            }
        }

        /// <summary>Gets the value of an item property, or an HRESULT failure.</summary>
        public int GetPropertyValue(string itemId, int propertyId, out object value)
        {
            value = null;
            SimulatedDAItem item;
            int hr = FindItem(itemId, out item);
            if (hr < 0)
                return hr;
            if (!GetPropertyIds(item).Contains(propertyId))
                return OpcErrors.OPC_E_INVALID_PID;
            switch (propertyId)
            {
                case PropDataType: value = (short)item.DataType; break;
                case PropValue:
                case PropQuality:
                case PropTimestamp:
                    object v;
                    short q;
                    DateTime t;
                    hr = Read(itemId, out v, out q, out t);
                    if (hr < 0)
                        return hr;
                    value = (propertyId == PropValue) ? v : (propertyId == PropQuality) ? q : t;
                    break;
                case PropAccessRights: value = item.AccessRights; break;
                case PropScanRate: value = item.ScanRate; break;
                case PropEUType: value = (item.EURange != null) ? 1 : 0; break;
                case PropEUInfo: value = (double[])item.EURange.Clone(); break;
                case PropEngineeringUnits: value = item.EngineeringUnits; break;
                case PropDescription: value = item.Description; break;
                case PropHighEU: value = item.EURange[1]; break;
                case PropLowEU: value = item.EURange[0]; break;
            }
            return OpcErrors.S_OK;
        }

        /// <summary>Browses the children of a branch, with an optional wildcard name filter.</summary>
        public int Browse(string parentItemId, bool branches, bool leaves, string nameFilter, int accessRightsFilter,
            out SimulatedDANode[] nodes)
        {
            nodes = null;
            SimulatedDANode parent;
            int hr = FindNode(parentItemId, out parent);
            if (hr < 0)
                return hr;
            if (!parent.IsBranch)
                return OpcErrors.E_INVALIDARG;
            nodes = parent.Children
                .Where(n => n.IsBranch ? branches : leaves)
                .Where(n => Wildcard.Matches(n.Name, nameFilter))
                .Where(n => n.IsBranch || accessRightsFilter == 0 || (n.Item.AccessRights & accessRightsFilter) != 0)
                .ToArray();
            return OpcErrors.S_OK;
        }

        #endregion
    }


    /// <summary>
    /// Name filter with * (any run), ? (one character) and # (one digit), as OPC browse filters use.
    /// </summary>
    internal static class Wildcard
    {
        public static bool Matches(string name, string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
                return true;
            return Matches(name ?? "", 0, pattern, 0);
        }

        private static bool Matches(string s, int i, string p, int j)
        {
            while (j < p.Length)
            {
                char c = p[j];
                if (c == '*')
                {
                    for (int k = i; k <= s.Length; k++)
                        if (Matches(s, k, p, j + 1))
                            return true;
                    return false;
                }
                if (i >= s.Length)
                    return false;
                if (c == '?' || (c == '#' && char.IsDigit(s[i])) ||
                    char.ToUpperInvariant(c) == char.ToUpperInvariant(s[i]))
                {
                    i++;
                    j++;
                    continue;
                }
                return false;
            }
            return i == s.Length;
        }
    }
}
