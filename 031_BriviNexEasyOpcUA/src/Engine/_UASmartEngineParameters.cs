/*
 * Declares the COM-visible dual interface through which automation clients read and set
 * engine-wide settings: certificate stores and the certificate prompt, application identity
 * strings, the configuration source, and the timings for startup retry, reconnection checks and
 * cleanup of unused objects. Besides the settings, it redeclares the System.Object members and a
 * default DisplayString so that late-bound callers can reach them through the interface alone. The
 * fixed GUID and the order of the members form the COM contract, so existing clients depend on
 * both staying unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.ComponentModel;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    ///   Contains heuristics such as how often are unused objects cleaned up, or how long are
    ///   connections to session kept open.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ComVisible(true), Guid("61307AAA-A0B0-400B-A24B-0BC60694B324")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual), InterfaceKind(ComInterfaceKind.Normal)]
    [Description("Contains heuristics such as how often are unused objects cleaned up, or how long are connections to session kept open.")]
    [MembersFrom(typeof(_UAClientEngineParameters))]
    [CLSCompliant(false)]
    public interface _UASmartEngineParameters
    {
        /// <summary>
        /// COM interfaces do not inherit System.Object members, so ToString, Equals, GetHashCode
        /// and GetType are declared here to make them callable by COM clients. In a dual interface
        /// each declaration takes a vtable slot, so inserting or reordering members shifts the
        /// slots that early-bound clients were built against.
        /// </summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();
        /// <summary>
        /// DispId 0 makes this the default member, so automation callers that use the object as a
        /// plain value get this string.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }
        /// <summary>
        /// The getter is annotated never-null while the setter accepts null; these JetBrains
        /// annotations only guide static analysis and check nothing at run time.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [param: CanBeNull]set; }
        bool AllowCertificatePrompt { [Description("Determines whether the component can interact with the user when checking or creating an application instance certificate.")] get; set; }
        [NotNull]
        string ApplicationCertificateStore { [Description("The store containing application instance certificate (or where the application instance certificate will be created).")] get; [param: CanBeNull]set; }
        [NotNull]
        string ApplicationCertificateSubject { [Description("The subject name of the client application certificate. When empty, the component will make a subject name automatically.")] get; [param: CanBeNull]set; }
        [NotNull]
        string ApplicationName { [Description("The OPC-UA client application name. When empty, the component will make an application name automatically.")] get; [param: CanBeNull]set; }
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ApplicationUriString { [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")] get; [param: CanBeNull]set; }
        UAConfigurationSources ConfigurationSources { [Description("Determines the source of the UA configuration.")] get; set; }
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ProductUriString { [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")] get; [param: CanBeNull]set; }
        /// <summary>
        /// It has the same name as the session-level RetrialDelay but is a separate setting: this
        /// one paces re-initialization of the whole component after a startup failure, not the
        /// reconnection of a single session.
        /// </summary>
        int RetrialDelay { [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in milliseconds).")] get; set; }
        /// <summary>
        /// This and GarbageCollectionPeriod are both millisecond intervals held as int, so the
        /// longest period they can express is int.MaxValue, 2147483647 ms, about 24.8 days.
        /// </summary>
        int ReconnectionPeriod { [Description("How often the component checks and processes the list of objects that may need reconnection. In milliseconds.")] get; set; }
        [NotNull]
        string TrustedPeersCertificateStore { [Description("The store containing any trusted peer certificates.")] get; [param: CanBeNull]set; }
        bool UseParallelNotifier { [Description("Determines whether to show notifications to the user in parallel, in one common dialog.")] get; set; }
        int GarbageCollectionPeriod { [Description("How often the component cleans up unused objects such as sessions and subscriptions. In milliseconds.")] get; set; }
    }
}
