using System;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc
{
    /// <summary>
    /// The server families whose address space is a hierarchy of branches and leaves (OPC Data Access).
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public static class AddressSpaceCategoryFamilies
    {
        /// <summary>
        /// Families of the servers with a hierarchical address space.
        /// </summary>
        public const ServerFamilies Hierarchical = ServerFamilies.DataAccess;
    } // AddressSpaceCategoryFamilies


    /// <summary>
    /// The OPC Alarms and Events server families grouped by the kinds of events they serve.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(true)]
    public static class AeServerCategoryFamilies
    {
        /// <summary>
        /// Families of the servers with condition-related events (and so with an area space).
        /// </summary>
        public const ServerFamilies ConditionRelated = ServerFamilies.AlarmsAndEvents;
    } // AeServerCategoryFamilies
}
