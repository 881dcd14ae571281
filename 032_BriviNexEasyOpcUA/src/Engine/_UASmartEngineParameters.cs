/*
 * Declares the COM-visible dual interface for engine-wide settings of the smart client:
 * certificate stores and subject, application name and URIs, configuration sources, user prompts,
 * and the periods that drive re-initialization, reconnection and cleanup. Preconditions and
 * postconditions for its members sit in the Code Contracts class named by ContractClass. The fixed
 * Guid and member order form the COM contract, so reordering or renaming members breaks
 * early-bound clients.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    // ==================================================================
    // INTERFACE: _UASmartEngineParameters
    // ==================================================================

    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [ComVisible(true), Guid("61307AAA-A0B0-400B-A24B-0BC60694B324")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ContractClass(typeof(_UASmartEngineParametersContract))]
    [Description("Contains heuristics such as how often are unused objects cleaned up, or how long are connections to session kept open.")]
    [InterfaceKind(ComInterfaceKind.Class)]
    [MembersFrom(typeof(_UAClientEngineParameters))]
    public interface _UASmartEngineParameters
    {
        /// <summary>
        /// Declared with new because it hides object.GetType, which exposes the method through the
        /// COM interface.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new System.Type GetType();

        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// The getter is annotated never null but the setter accepts null, so null must be turned
        /// into a non-null name.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [CanBeNull] set; }

        bool AllowCertificatePrompt { [Description("Determines whether the component can interact with the user when checking or creating an application instance certificate.")] get; set; }

        /// <summary>
        /// Both certificate store members follow the same rule: the getter never yields null
        /// although null may be assigned.
        /// </summary>
        [NotNull]
        string ApplicationCertificateStore { [Description("The store containing application instance certificate (or where the application instance certificate will be created).")] get; [CanBeNull] set; }

        /// <summary>
        /// The automatic-subject case is signalled by an empty string rather than null, since the
        /// getter is annotated never null.
        /// </summary>
        [NotNull]
        string ApplicationCertificateSubject { [Description("The subject name of the client application certificate. When empty, the component will make a subject name automatically.")] get; [CanBeNull] set; }

        [NotNull]
        string ApplicationName { [Description("The OPC-UA client application name. When empty, the component will make an application name automatically.")] get; [CanBeNull] set; }

        /// <summary>
        /// CA1056 is suppressed so the URI stays a plain string that COM clients can pass; empty
        /// asks for an automatic URI, as with ProductUriString.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        string ApplicationUriString { [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")] get; [CanBeNull] set; }

        /// <summary>
        /// An enum value, so unlike the string members it has no null case.
        /// </summary>
        UAConfigurationSources ConfigurationSources { [Description("Determines the source of the UA configuration.")] get; set; }

        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull]
        string ProductUriString { [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")] get; [CanBeNull] set; }

        /// <summary>
        /// The three timing members are int milliseconds, so the longest expressible period is
        /// int.MaxValue, 2147483647 ms, about 24.8 days; 5000 means five seconds.
        /// </summary>
        int RetrialDelay { [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in milliseconds).")] get; set; }

        /// <summary>
        /// Separate from GarbageCollectionPeriod, so reconnection checks and cleanup can run on
        /// different schedules; 1000 means a pass each second.
        /// </summary>
        int ReconnectionPeriod { [Description("How often the component checks and processes the list of objects that may need reconnection. In milliseconds.")] get; set; }

        [NotNull]
        string TrustedPeersCertificateStore { [Description("The store containing any trusted peer certificates.")] get; [CanBeNull] set; }

        bool UseParallelNotifier { [Description("Determines whether to show notifications to the user in parallel, in one common dialog.")] get; set; }

        /// <summary>
        /// With 60000 the cleanup of unused sessions and subscriptions runs once a minute.
        /// </summary>
        int GarbageCollectionPeriod { [Description("How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.")] get; set; }
    }
}
