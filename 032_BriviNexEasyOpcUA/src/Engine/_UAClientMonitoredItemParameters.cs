/*
 * Declares the dual COM interface through which scripting clients tune how the client engine
 * handles monitored items. The settings cover checking item IDs, requiring valid revised values
 * from the server, the delay before an item is recreated, and sanitizing data values in
 * notifications. Like the engine-level parameters, it names BriviNex.BaseLib._Parameters in
 * MembersFrom and exposes a StandardName for known combinations.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region Interface _UAClientMonitoredItemParameters

    /// <summary>
    /// Parameters that affect the monitored item level.
    /// </summary>
    /// <remarks>
    /// <note type="note">This interface is designed for scripting languages only.</note>
    /// </remarks>
    [MembersFrom(typeof(BriviNex.BaseLib._Parameters))]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ComVisible(true)]
    #region Documentation
    [Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
    #endregion
    [Guid("4C8C8151-7251-4E12-AB3D-FE1FF653AB49")]
    [InterfaceKind(ComInterfaceKind.EnhancedCustomInterface)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UAClientMonitoredItemParameters
    {
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        #region Documentation
        [Description("Gets the Type of the current instance.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        System.Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member that a script gets when it uses the
        /// object as a value.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            #region Documentation
            [Description("The display string for the current object.")]
            #endregion
            get;
        }

        /// <summary>
        /// The getter is annotated NotNull, but the setter accepts null; the value is empty when
        /// the combination has no standard name.
        /// </summary>
        [NotNull]
        string StandardName
        {
            #region Documentation
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        /// <summary>
        /// When true, the component checks the monitored item ID.
        /// </summary>
        bool CheckMonitoredItemId
        {
            #region Documentation
            [Description("Check the monitored item ID.")]
            #endregion
            get;
            set;
        }

        bool RequireValidRevisedSamplingInterval
        {
            #region Documentation
            [Description("Enforce that the server provides a valid revised queue size.")]
            #endregion
            get;
            set;
        }

        bool RequireValidRevisedQueueSize
        {
            #region Documentation
            [Description("Enforce that the server provides a valid revised queue size.")]
            #endregion
            get;
            set;
        }

        /// <summary>
        /// The value is in milliseconds. It is separate from the engine-level RetrialDelay, which
        /// covers re-initialization at startup; this one delays the recreation of a monitored item,
        /// so 1000 waits one second.
        /// </summary>
        int RetrialDelay
        {
            #region Documentation
            [Description("A delay before the component will try to recreate the monitored item (in milliseconds).")]
            #endregion
            get;
            set;
        }

        /// <summary>
        /// When true, the data value carried in notification messages is sanitized.
        /// </summary>
        bool SanitizeNotificationDataValue
        {
            #region Documentation
            [Description("Sanitize the data value in notification messages.")]
            #endregion
            get;
            set;
        }
    }
    #endregion
}
