using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// OPC event types (flags, as OPC_SIMPLE_EVENT, OPC_TRACKING_EVENT and OPC_CONDITION_EVENT).
    /// </summary>
    [Flags]
    [ComVisible(true)]
    [Description("OPC event types.")]
    public enum AEEventTypes
    {
        /// <summary>No event type.</summary>
        None = 0,
        /// <summary>Simple event.</summary>
        Simple = 1,
        /// <summary>Tracking event.</summary>
        Tracking = 2,
        /// <summary>Condition-related event.</summary>
        Condition = 4,
        /// <summary>All event types.</summary>
        All = Simple | Tracking | Condition,
    } // AEEventTypes

    /// <summary>
    /// Specifies which kinds of nodes (areas, sources) an OPC-A&amp;E browse returns.
    /// </summary>
    [ComVisible(true)]
    [Description("Specifies which kinds of nodes an OPC Alarms and Events browse returns.")]
    public enum AEBrowseFilter
    {
        /// <summary>Areas and sources.</summary>
        All = 0,
        /// <summary>Areas only.</summary>
        Area = 1,
        /// <summary>Sources only.</summary>
        Source = 2,
    } // AEBrowseFilter
}
