/*
 * Declares the dual COM interface through which scripting clients read and change the
 * application-level settings of the OPC-UA client engine. These cover certificate prompting and
 * stores, application identity strings, configuration sources, and retry and reconnection timing.
 * MembersFrom names BriviNex.BaseLib._Parameters as the source of shared parameter members.
 * StandardName labels a known combination of values. Several string settings say that an empty
 * value lets the component make a value automatically.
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
    #region Interface _UAClientEngineParameters

    /// <summary>
    /// Contains parameters that influence the behavior of the component on the application level.
    /// </summary>
    /// <remarks>
    /// <note type="note">This interface is designed for scripting languages only.</note>
    /// </remarks>
    [InterfaceKind(ComInterfaceKind.EnhancedCustomInterface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [CLSCompliant(false)]
    #region Documentation
    [Description("Contains parameters that influence the behavior of the component on the application level.")]
    #endregion
    [Guid("B3EC5B1E-CC28-4617-A2F5-8FC0047A5189")]
    [MembersFrom(typeof(BriviNex.BaseLib._Parameters))]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UAClientEngineParameters
    {
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        #region Documentation
        [Description("Gets the Type of the current instance.")]
        #endregion
        System.Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member that a script gets when it uses the
        /// object as a value.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            #region Documentation
            [Description("The display string for the current object.")]
            #endregion
            get;
        }

        /// <summary>
        /// The getter is annotated NotNull, but the setter accepts null. By its description, the
        /// value is empty when the current combination has no standard name.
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
        /// When false, the component must not interact with the user while it checks or creates the
        /// application instance certificate.
        /// </summary>
        bool AllowCertificatePrompt
        {
            #region Documentation
            [Description("Determines whether the component can interact with the user when checking or creating an application instance certificate.")]
            #endregion
            get;
            set;
        }

        /// <summary>
        /// This and TrustedPeersCertificateStore name certificate stores as strings. The setters
        /// accept null, while the getters are annotated NotNull.
        /// </summary>
        [NotNull]
        string ApplicationCertificateStore
        {
            #region Documentation
            [Description("The store containing application instance certificate (or where the application instance certificate will be created).")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        /// <summary>
        /// Leaving ApplicationCertificateSubject, ApplicationName, ApplicationUriString or
        /// ProductUriString empty hands the choice of that value to the component.
        /// </summary>
        [NotNull]
        string ApplicationCertificateSubject
        {
            #region Documentation
            [Description("The subject name of the client application certificate. When empty, the component will make a subject name automatically.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        [NotNull]
        string ApplicationName
        {
            #region Documentation
            [Description("The OPC-UA client application name. When empty, the component will make an application name automatically.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ApplicationUriString
        {
            #region Documentation
            [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        /// <summary>
        /// ConfigurationSources is a flags enum, so sources combine: for example, Internal |
        /// AppConfig is 2 | 4 = 6. None is 0, and Empty (1) means the configuration uses default
        /// values only.
        /// </summary>
        UAConfigurationSources ConfigurationSources
        {
            #region Documentation
            [Description("Determines the source of the UA configuration.")]
            #endregion
            get;
            set;
        }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string ProductUriString
        {
            #region Documentation
            [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        /// <summary>
        /// The value is in milliseconds; for example, 5000 waits five seconds before the component
        /// re-initializes after a serious failure during startup.
        /// </summary>
        int RetrialDelay
        {
            #region Documentation
            [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in milliseconds).")]
            #endregion
            get;
            set;
        }

        /// <summary>
        /// Also in milliseconds, this is the period between passes over the list of objects that
        /// may need reconnection, not a timeout for a single object.
        /// </summary>
        int ReconnectionPeriod
        {
            #region Documentation
            [Description("How often the component checks and processes the list of objects that may need reconnection. In milliseconds.")]
            #endregion
            get;
            set;
        }

        [NotNull]
        string TrustedPeersCertificateStore
        {
            #region Documentation
            [Description("The store containing any trusted peer certificates.")]
            #endregion
            get;
            [param: CanBeNull] set;
        }

        /// <summary>
        /// When true, notifications to the user are shown together in one common dialog.
        /// </summary>
        bool UseParallelNotifier
        {
            #region Documentation
            [Description("Determines whether to show notifications to the user in parallel, in one common dialog.")]
            #endregion
            get;
            set;
        }
    }
    #endregion
}
