using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Determines which events an event subscription receives (event types, categories, severities, areas, sources).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Determines which events an event subscription receives.")]
    public class AESubscriptionFilter
    {
        /// <summary>Lowest OPC severity.</summary>
        public const int MinSeverity = 1;

        /// <summary>Highest OPC severity.</summary>
        public const int MaxSeverity = 1000;

        [NotNull] private long[] _categories = new long[0];
        [NotNull] private string[] _areas = new string[0];
        [NotNull] private string[] _sources = new string[0];

        /// <summary>Default constructor: all events.</summary>
        public AESubscriptionFilter()
        {
            EventTypes = AEEventTypes.All;
            LowSeverity = MinSeverity;
            HighSeverity = MaxSeverity;
        }

        /// <summary>The event types to receive.</summary>
        [Description("The event types to receive.")]
        public AEEventTypes EventTypes { get; set; }

        /// <summary>The event category IDs to receive (empty for all).</summary>
        [NotNull]
        [Description("The event category IDs to receive (empty for all).")]
        public long[] Categories
        {
            get { return _categories; }
            set { if (value == null) throw new ArgumentNullException("value"); _categories = value; }
        }

        /// <summary>The lowest severity to receive.</summary>
        [Description("The lowest severity to receive.")]
        public int LowSeverity { get; set; }

        /// <summary>The highest severity to receive.</summary>
        [Description("The highest severity to receive.")]
        public int HighSeverity { get; set; }

        /// <summary>The qualified names of the areas whose events are received (empty for all).</summary>
        [NotNull]
        [Description("The areas whose events are received (empty for all).")]
        public string[] Areas
        {
            get { return _areas; }
            set { if (value == null) throw new ArgumentNullException("value"); _areas = value; }
        }

        /// <summary>The qualified names of the sources whose events are received (empty for all).</summary>
        [NotNull]
        [Description("The sources whose events are received (empty for all).")]
        public string[] Sources
        {
            get { return _sources; }
            set { if (value == null) throw new ArgumentNullException("value"); _sources = value; }
        }

        /// <summary>Tests equality.</summary>
        public static bool operator ==([CanBeNull] AESubscriptionFilter left, [CanBeNull] AESubscriptionFilter right) { return Equals(left, right); }

        /// <summary>Tests inequality.</summary>
        public static bool operator !=([CanBeNull] AESubscriptionFilter left, [CanBeNull] AESubscriptionFilter right) { return !Equals(left, right); }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as AESubscriptionFilter;
            return (other != null) && (other.EventTypes == EventTypes) && other.Categories.SequenceEqual(Categories) &&
                (other.LowSeverity == LowSeverity) && (other.HighSeverity == HighSeverity) &&
                other.Areas.SequenceEqual(Areas) && other.Sources.SequenceEqual(Sources);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return EventTypes.GetHashCode() ^ LowSeverity ^ (HighSeverity << 10) ^ Categories.Length;
        }
    } // AESubscriptionFilter
}
