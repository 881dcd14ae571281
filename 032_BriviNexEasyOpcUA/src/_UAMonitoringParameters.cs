/*
 * Declares the COM-visible dual interface for the parameters that control how an OPC-UA monitored
 * item is sampled and reported. These are a sampling interval, a queue size and an optional data
 * change filter, plus a standard name that labels well-known combinations. MembersFrom links the
 * member set to _Parameters, and ContractClass names the class that holds the checked conditions.
 * GetType and DisplayString are declared again with `new` for COM visibility, and DisplayString
 * has DispId 0 so it acts as the default member.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains monitoring parameters (such as the sampling interval, and optional data change filter).
    /// </summary>
    [ComVisible(true), Guid("2037F99C-D57F-46B9-A7D1-6EFFCAA6A2C8"), InterfaceKind(ComInterfaceKind.Pure)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UAMonitoringParametersContract))]
    [MembersFrom(typeof(_Parameters))]
    [Description("Contains monitoring parameters (such as the sampling interval, and optional data change filter).")]
    public interface _UAMonitoringParameters
    {
        #region _UA_MonitoringParametersBase

        // System.Object

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // BriviNex.BaseLib

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #endregion

        #region UAMonitoringParameters

        /// <summary>
        /// The getter is annotated never to return null, and the description says it returns an
        /// empty string when the combination has no standard name. The setter accepts null.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        /// <summary>
        /// Optional data change filter. Defines the conditions under which a data change notification should be reported.
        /// </summary>
        [CanBeNull]
        UADataChangeFilter DataChangeFilter { [Description("Optional data change filter. Defines the conditions under which a data change notification should be reported.")] get; set; }

        /// <summary>
        /// This is the requested size, so the value the server applies may differ. The suppression
        /// only covers the spell check of "MonitoredItem" in the description.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_MonitoredItem")]
        int QueueSize { [Description("The requested size of the MonitoredItem queue.")] get; set; }

        /// <summary>
        /// The value is in whole milliseconds as an int, so intervals shorter than one millisecond
        /// cannot be expressed.
        /// </summary>
        int SamplingInterval { [Description("The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).")] get; set; }

        #endregion
    }
}
