/*
 * Declares the COM-visible dual interface that bundles the discovery, host, monitored item,
 * session and subscription parameter groups into one object that tells OPC-UA clients apart. Each
 * of the five groups is annotated non-null and lists null with ArgumentNullException as an invalid
 * value, so a group is replaced by assigning another object, never cleared. The fixed Guid and
 * member order form the COM contract seen by early-bound clients.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine
{
    // ==================================================================
    // INTERFACE: _UASmartClientIsolator
    // ==================================================================

    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [CLSCompliant(false)]
    [ComVisible(true), Guid("D2A18F5C-6863-4B26-89ED-0D81F4A2B7C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("Values that differentiate the OPC-UA clients.")]
    [InterfaceKind(ComInterfaceKind.Class)]
    [MembersFrom(typeof(_Parameters))]
    public interface _UASmartClientIsolator
    {
        /// <summary>
        /// Declared with new because it hides object.GetType, which puts the method into the COM
        /// interface; the suppressions cover the method form and the clash with the GetType
        /// keyword.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new System.Type GetType();

        /// <summary>
        /// DispId 0 makes this the default value for late-bound IDispatch callers.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// A non-null getter with a nullable setter means an implementation must turn a null
        /// assignment into a non-null name.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        /// <summary>
        /// Null is listed as invalid here as it is for every group, with ArgumentNullException as
        /// the paired exception.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UADiscoveryParameters Discovery { [Description("Contains parameters that influence the behavior of the component on the discovery level.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAHostParameters Host { [Description("Contains parameters that influence the behavior of the component on the host level.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAClientMonitoredItemParameters MonitoredItem { [Description("Contains parameters that influence the behavior of the component on the monitored item level.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UASmartSessionParameters Session { [Description("Contains parameters that influence the behavior of the component on the session level.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAClientSubscriptionParameters Subscription { [Description("Contains parameters that influence the behavior of the component on the subscription level.")] get; set; }
    }
}
