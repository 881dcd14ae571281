// Stand-in for a COM OPC Alarms and Events server (what the native raw engine, part 023, reaches
// through IOPCEventServer, IOPCEventAreaBrowser and IOPCEventSubscriptionMgt): an in-process
// simulated server with an area/source tree, event categories with conditions, subconditions and
// attributes, conditions driven by simulated process values that become active, return to normal
// and can be acknowledged, and subscriptions that receive the resulting events. No COM, no network.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace BriviNex.EasyOpcRaw.Simulation
{
    /// <summary>Event type bits, as in the OPC AE specification.</summary>
    internal static class SimulatedAEEventTypes
    {
        public const int Simple = 1;
        public const int Tracking = 2;
        public const int Condition = 4;
    }


    internal sealed class SimulatedAEAttribute
    {
        public long AttributeId;
        public string Description;
        public VarEnum DataType;
    }


    internal sealed class SimulatedAESubcondition
    {
        public string Name;
        public string Definition;
        public int Severity;
        public string Description;
    }


    internal sealed class SimulatedAEConditionDefinition
    {
        public string Name;
        public SimulatedAESubcondition[] Subconditions;
    }


    internal sealed class SimulatedAECategory
    {
        public long CategoryId;
        public string Description;
        public int EventType;
        public SimulatedAEConditionDefinition[] Conditions = new SimulatedAEConditionDefinition[0];
        public SimulatedAEAttribute[] Attributes = new SimulatedAEAttribute[0];
    }


    /// <summary>An area or a source of the simulated area space.</summary>
    internal sealed class SimulatedAENode
    {
        public string Name;
        public string QualifiedName;
        public bool IsSource;
        public List<SimulatedAENode> Children = new List<SimulatedAENode>();
    }


    /// <summary>One event as the server sends it (ONEVENTSTRUCT).</summary>
    internal sealed class SimulatedAEEvent
    {
        public string Source;
        public DateTime Time;
        public string Message;
        public int EventType;
        public long CategoryId;
        public int Severity;
        public string ConditionName = "";
        public string SubconditionName = "";
        public bool Enabled;
        public bool Active;
        public bool Acknowledged;
        public short Quality = 0xC0;
        public bool AckRequired;
        public DateTime ActiveTime;
        public long Cookie;
        public string ActorId = "";
        /// <summary>Attribute values by attribute ID.</summary>
        public Dictionary<long, object> Attributes = new Dictionary<long, object>();
        /// <summary>True when the event is a refresh of a condition's current state.</summary>
        public bool Refresh;
    }


    /// <summary>The state of one condition instance (a condition on a source).</summary>
    internal sealed class SimulatedAECondition
    {
        public string Source;
        public SimulatedAECategory Category;
        public SimulatedAEConditionDefinition Definition;
        public Func<double> ProcessValue;
        public double[] Limits;   // per subcondition, in the order of Definition.Subconditions (HI first)

        public string ActiveSubcondition = "";
        public bool Active;
        public bool Acknowledged = true;
        public DateTime ActiveTime;
        public long Cookie;
        public double LastValue;
    }


    /// <summary>
    /// A subscription made on the server; Sink receives the events that pass its filter.
    /// </summary>
    internal sealed class SimulatedAESubscription
    {
        public bool Active;
        public int EventTypes = SimulatedAEEventTypes.Simple | SimulatedAEEventTypes.Tracking | SimulatedAEEventTypes.Condition;
        public long[] Categories = new long[0];
        public int LowSeverity = 1;
        public int HighSeverity = 1000;
        public string[] Areas = new string[0];
        public string[] Sources = new string[0];
        public Action<SimulatedAEEvent[]> Sink;

        public bool Passes(SimulatedAEEvent e)
        {
            if ((e.EventType & EventTypes) == 0)
                return false;
            if (Categories.Length != 0 && !Categories.Contains(e.CategoryId))
                return false;
            if (e.Severity < LowSeverity || e.Severity > HighSeverity)
                return false;
            if (Sources.Length != 0 && !Sources.Any(s => Wildcard.Matches(e.Source, s)))
                return false;
            if (Areas.Length != 0 && !Areas.Any(a => Wildcard.Matches(e.Source, a) ||
                    e.Source.StartsWith(a.TrimEnd('*').TrimEnd('.') + ".", StringComparison.OrdinalIgnoreCase)))
                return false;
            return true;
        }
    }


    /// <summary>
    /// The simulated OPC AE server.
    /// </summary>
    internal sealed class SimulatedAEServer : IDisposable
    {
        public const long CategoryLevel = 1;
        public const long CategoryDeviation = 2;
        public const long CategoryDiscrete = 3;
        public const long CategorySystemMessage = 11;
        public const long CategoryOperatorChange = 21;

        public const long AttributeCurrentValue = 1;
        public const long AttributeLimit = 2;
        public const long AttributeEngineeringUnits = 3;
        public const long AttributeOldValue = 4;
        public const long AttributeNewValue = 5;

        private readonly object _sync = new object();
        private readonly DateTime _startTime = DateTime.UtcNow;
        private readonly List<SimulatedAECategory> _categories = new List<SimulatedAECategory>();
        private readonly List<SimulatedAECondition> _conditions = new List<SimulatedAECondition>();
        private readonly List<SimulatedAESubscription> _subscriptions = new List<SimulatedAESubscription>();
        private readonly Timer _timer;
        private long _nextCookie = 1;
        private readonly double _setpoint = 50;

        public SimulatedAEServer()
        {
            Root = new SimulatedAENode { Name = "", QualifiedName = "" };
            BuildCategories();
            BuildAreaSpace();
            _timer = new Timer(_ => Scan(), null, 0, 250);
        }

        public SimulatedAENode Root { get; private set; }

        public IEnumerable<SimulatedAECategory> Categories { get { return _categories; } }

        #region Definition

        private void BuildCategories()
        {
            var cv = new SimulatedAEAttribute { AttributeId = AttributeCurrentValue, Description = "Current Value", DataType = VarEnum.VT_R8 };
            var limit = new SimulatedAEAttribute { AttributeId = AttributeLimit, Description = "Limit Value", DataType = VarEnum.VT_R8 };
            var units = new SimulatedAEAttribute { AttributeId = AttributeEngineeringUnits, Description = "Engineering Units", DataType = VarEnum.VT_BSTR };
            _categories.Add(new SimulatedAECategory
            {
                CategoryId = CategoryLevel, Description = "Level", EventType = SimulatedAEEventTypes.Condition,
                Conditions = new[]
                {
                    new SimulatedAEConditionDefinition { Name = "Level", Subconditions = new[]
                    {
                        new SimulatedAESubcondition { Name = "HI HI", Definition = "Value > 90", Severity = 900, Description = "Level is very high" },
                        new SimulatedAESubcondition { Name = "HI", Definition = "Value > 75", Severity = 600, Description = "Level is high" },
                        new SimulatedAESubcondition { Name = "LO", Definition = "Value < 25", Severity = 600, Description = "Level is low" },
                        new SimulatedAESubcondition { Name = "LO LO", Definition = "Value < 10", Severity = 900, Description = "Level is very low" },
                    } },
                },
                Attributes = new[] { cv, limit, units },
            });
            _categories.Add(new SimulatedAECategory
            {
                CategoryId = CategoryDeviation, Description = "Deviation", EventType = SimulatedAEEventTypes.Condition,
                Conditions = new[]
                {
                    new SimulatedAEConditionDefinition { Name = "Deviation", Subconditions = new[]
                    {
                        new SimulatedAESubcondition { Name = "Deviation", Definition = "|Value - Setpoint| > 20", Severity = 500, Description = "Value deviates from its setpoint" },
                    } },
                },
                Attributes = new[] { cv, limit, units },
            });
            _categories.Add(new SimulatedAECategory
            {
                CategoryId = CategoryDiscrete, Description = "Discrete", EventType = SimulatedAEEventTypes.Condition,
                Conditions = new[]
                {
                    new SimulatedAEConditionDefinition { Name = "Running", Subconditions = new[]
                    {
                        new SimulatedAESubcondition { Name = "Running", Definition = "State = Stopped", Severity = 300, Description = "Device is stopped" },
                    } },
                },
                Attributes = new[] { cv },
            });
            _categories.Add(new SimulatedAECategory
            {
                CategoryId = CategorySystemMessage, Description = "System Message", EventType = SimulatedAEEventTypes.Simple,
                Attributes = new[] { new SimulatedAEAttribute { AttributeId = AttributeCurrentValue, Description = "Uptime Seconds", DataType = VarEnum.VT_I4 } },
            });
            _categories.Add(new SimulatedAECategory
            {
                CategoryId = CategoryOperatorChange, Description = "Operator Process Change", EventType = SimulatedAEEventTypes.Tracking,
                Attributes = new[]
                {
                    new SimulatedAEAttribute { AttributeId = AttributeOldValue, Description = "Old Value", DataType = VarEnum.VT_R8 },
                    new SimulatedAEAttribute { AttributeId = AttributeNewValue, Description = "New Value", DataType = VarEnum.VT_R8 },
                },
            });
        }

        private void BuildAreaSpace()
        {
            SimulatedAENode plant = AddNode(Root, "Plant", false);
            SimulatedAENode area1 = AddNode(plant, "Area1", false);
            SimulatedAENode area2 = AddNode(plant, "Area2", false);
            SimulatedAENode system = AddNode(Root, "System", false);

            // Tank level: a slow sine between 0 and 100 (period 60 s), crossing all four limits.
            SimulatedAENode tank = AddNode(area1, "Tank", true);
            AddCondition(tank, CategoryLevel, "Level", () => 50 + 50 * Math.Sin(2 * Math.PI * Seconds / 60),
                new double[] { 90, 75, 25, 10 });
            // Boiler temperature: a 20 s sawtooth around the setpoint, deviating for part of each period.
            SimulatedAENode boiler = AddNode(area1, "Boiler", true);
            AddCondition(boiler, CategoryDeviation, "Deviation", () => _setpoint - 30 + 60 * ((Seconds % 20) / 20),
                new double[] { 20 });
            // Pump: stopped for 5 s out of every 15 s.
            SimulatedAENode pump = AddNode(area2, "Pump", true);
            AddCondition(pump, CategoryDiscrete, "Running", () => (Seconds % 15) < 5 ? 0 : 1, new double[] { 0.5 });
            AddNode(area2, "Valve", true);
            AddNode(system, "Server", true);
        }

        private double Seconds { get { return (DateTime.UtcNow - _startTime).TotalSeconds; } }

        private static SimulatedAENode AddNode(SimulatedAENode parent, string name, bool isSource)
        {
            var node = new SimulatedAENode
            {
                Name = name,
                QualifiedName = (parent.QualifiedName.Length == 0) ? name : parent.QualifiedName + "." + name,
                IsSource = isSource,
            };
            parent.Children.Add(node);
            return node;
        }

        private void AddCondition(SimulatedAENode source, long categoryId, string conditionName, Func<double> processValue,
            double[] limits)
        {
            SimulatedAECategory category = _categories.First(c => c.CategoryId == categoryId);
            _conditions.Add(new SimulatedAECondition
            {
                Source = source.QualifiedName,
                Category = category,
                Definition = category.Conditions.First(c => c.Name == conditionName),
                ProcessValue = processValue,
                Limits = limits,
            });
        }

        #endregion


        #region Browsing and queries

        /// <summary>Finds an area or source by its qualified name; an empty name is the root.</summary>
        public SimulatedAENode FindNode(string qualifiedName)
        {
            if (string.IsNullOrEmpty(qualifiedName))
                return Root;
            return FindNode(Root, qualifiedName);
        }

        private static SimulatedAENode FindNode(SimulatedAENode parent, string qualifiedName)
        {
            foreach (SimulatedAENode child in parent.Children)
            {
                if (string.Equals(child.QualifiedName, qualifiedName, StringComparison.OrdinalIgnoreCase))
                    return child;
                SimulatedAENode found = FindNode(child, qualifiedName);
                if (found != null)
                    return found;
            }
            return null;
        }

        public SimulatedAECategory FindCategory(long categoryId)
        {
            return _categories.FirstOrDefault(c => c.CategoryId == categoryId);
        }

        /// <summary>Names of the conditions that exist on a source.</summary>
        public string[] GetSourceConditionNames(string source)
        {
            return _conditions
                .Where(c => string.Equals(c.Source, source, StringComparison.OrdinalIgnoreCase))
                .Select(c => c.Definition.Name)
                .ToArray();
        }

        #endregion


        #region Conditions and events

        private void Scan()
        {
            var events = new List<SimulatedAEEvent>();
            DateTime now = DateTime.UtcNow;
            lock (_sync)
            {
                foreach (SimulatedAECondition condition in _conditions)
                {
                    double value = condition.ProcessValue();
                    condition.LastValue = value;
                    string subcondition = Evaluate(condition, value);
                    if (subcondition == condition.ActiveSubcondition)
                        continue;
                    bool wasActive = condition.Active;
                    condition.ActiveSubcondition = subcondition;
                    condition.Active = (subcondition.Length != 0);
                    if (condition.Active)
                    {
                        // Becoming active, or moving to another subcondition, needs a new acknowledgement.
                        condition.ActiveTime = now;
                        condition.Cookie = _nextCookie++;
                        condition.Acknowledged = false;
                    }
                    string message = condition.Active
                        ? string.Format("{0} {1} {2} ({3:0.##})", condition.Source, condition.Definition.Name, subcondition, value)
                        : string.Format("{0} {1} returned to normal ({2:0.##})", condition.Source, condition.Definition.Name, value);
                    if (condition.Active || wasActive)
                        events.Add(MakeConditionEvent(condition, now, message, false, ""));
                }

                // A system message every 10 seconds.
                if (_lastSystemMessage == DateTime.MinValue || (now - _lastSystemMessage).TotalSeconds >= 10)
                {
                    _lastSystemMessage = now;
                    var e = new SimulatedAEEvent
                    {
                        Source = "System.Server",
                        Time = now,
                        Message = "Server is running",
                        EventType = SimulatedAEEventTypes.Simple,
                        CategoryId = CategorySystemMessage,
                        Severity = 100,
                    };
                    e.Attributes[AttributeCurrentValue] = (int)Seconds;
                    events.Add(e);
                }
            }
            Distribute(events, null);
        }

        private DateTime _lastSystemMessage = DateTime.MinValue;

        private string Evaluate(SimulatedAECondition condition, double value)
        {
            SimulatedAESubcondition[] subconditions = condition.Definition.Subconditions;
            switch (condition.Category.CategoryId)
            {
                case CategoryLevel:
                    if (value > condition.Limits[0]) return subconditions[0].Name;
                    if (value > condition.Limits[1]) return subconditions[1].Name;
                    if (value < condition.Limits[3]) return subconditions[3].Name;
                    if (value < condition.Limits[2]) return subconditions[2].Name;
                    return "";
                case CategoryDeviation:
                    return (Math.Abs(value - _setpoint) > condition.Limits[0]) ? subconditions[0].Name : "";
                default:
                    return (value < condition.Limits[0]) ? subconditions[0].Name : "";
            }
        }

        private SimulatedAEEvent MakeConditionEvent(SimulatedAECondition condition, DateTime time, string message,
            bool refresh, string actorId)
        {
            SimulatedAESubcondition sub = condition.Definition.Subconditions
                .FirstOrDefault(s => s.Name == condition.ActiveSubcondition);
            var e = new SimulatedAEEvent
            {
                Source = condition.Source,
                Time = time,
                Message = message,
                EventType = SimulatedAEEventTypes.Condition,
                CategoryId = condition.Category.CategoryId,
                Severity = (sub != null) ? sub.Severity : 100,
                ConditionName = condition.Definition.Name,
                SubconditionName = condition.ActiveSubcondition,
                Enabled = true,
                Active = condition.Active,
                Acknowledged = condition.Acknowledged,
                AckRequired = !condition.Acknowledged,
                ActiveTime = condition.ActiveTime,
                Cookie = condition.Cookie,
                ActorId = actorId,
                Refresh = refresh,
            };
            e.Attributes[AttributeCurrentValue] = condition.LastValue;
            if (condition.Category.Attributes.Any(a => a.AttributeId == AttributeLimit))
            {
                int index = Array.FindIndex(condition.Definition.Subconditions, s => s.Name == condition.ActiveSubcondition);
                e.Attributes[AttributeLimit] = condition.Limits[Math.Max(0, Math.Min(index, condition.Limits.Length - 1))];
            }
            if (condition.Category.Attributes.Any(a => a.AttributeId == AttributeEngineeringUnits))
                e.Attributes[AttributeEngineeringUnits] = "%";
            return e;
        }

        private void Distribute(List<SimulatedAEEvent> events, SimulatedAESubscription only)
        {
            if (events.Count == 0)
                return;
            SimulatedAESubscription[] subscriptions;
            lock (_sync)
                subscriptions = (only != null) ? new[] { only } : _subscriptions.Where(s => s.Active).ToArray();
            foreach (SimulatedAESubscription subscription in subscriptions)
            {
                SimulatedAEEvent[] passing = events.Where(subscription.Passes).ToArray();
                if (passing.Length != 0 && subscription.Sink != null)
                    subscription.Sink(passing);
            }
        }

        /// <summary>Acknowledges a condition (IOPCEventServer::AckCondition); returns an HRESULT.</summary>
        public int AcknowledgeCondition(string source, string conditionName, DateTime activeTime, long cookie,
            string acknowledgerId, string comment)
        {
            const int OPC_E_INVALIDTIME = unchecked((int)0xC0040209);
            const int OPC_S_ALREADYACKED = 0x0004020A;
            SimulatedAEEvent e;
            lock (_sync)
            {
                SimulatedAECondition condition = _conditions.FirstOrDefault(c =>
                    string.Equals(c.Source, source, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(c.Definition.Name, conditionName, StringComparison.OrdinalIgnoreCase));
                if (condition == null)
                    return OpcErrors.E_INVALIDARG;
                DateTime utcActiveTime = (activeTime.Kind == DateTimeKind.Local) ? activeTime.ToUniversalTime() : activeTime;
                if (condition.Cookie != cookie || Math.Abs((condition.ActiveTime - utcActiveTime).TotalMilliseconds) > 1)
                    return OPC_E_INVALIDTIME;
                if (condition.Acknowledged)
                    return OPC_S_ALREADYACKED;
                condition.Acknowledged = true;
                string message = string.Format("{0} {1} acknowledged by {2}{3}", condition.Source, condition.Definition.Name,
                    acknowledgerId, string.IsNullOrEmpty(comment) ? "" : ": " + comment);
                e = MakeConditionEvent(condition, DateTime.UtcNow, message, false, acknowledgerId ?? "");
            }
            Distribute(new List<SimulatedAEEvent> { e }, null);
            return OpcErrors.S_OK;
        }

        public void AddSubscription(SimulatedAESubscription subscription)
        {
            lock (_sync)
                _subscriptions.Add(subscription);
        }

        public void RemoveSubscription(SimulatedAESubscription subscription)
        {
            lock (_sync)
                _subscriptions.Remove(subscription);
        }

        /// <summary>Sends the current state of every active or unacknowledged condition (IOPCEventSubscriptionMgt::Refresh).</summary>
        public void Refresh(SimulatedAESubscription subscription)
        {
            var events = new List<SimulatedAEEvent>();
            lock (_sync)
            {
                foreach (SimulatedAECondition condition in _conditions.Where(c => c.Active || !c.Acknowledged))
                {
                    string message = string.Format("{0} {1} {2}", condition.Source, condition.Definition.Name,
                        condition.Active ? condition.ActiveSubcondition : "(unacknowledged)");
                    events.Add(MakeConditionEvent(condition, condition.ActiveTime, message, true, ""));
                }
            }
            Distribute(events, subscription);
        }

        #endregion

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
