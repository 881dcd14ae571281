using System;
using System.ComponentModel;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA Diagnostics Info masks used, among other things, to specify which information is to be returned from service
    /// calls.
    /// </summary>
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    [Flags]
    public enum UADiagnosticsMasks
    {
        /// <summary>
        /// None masks.
        /// </summary>
        None = 0,

        // Service-level masks
        // -------------------

        /// <summary>
        /// A vendor-specific symbolic name for the status is to be returned.
        /// </summary>
        ServiceSymbolicId = 0x00000001,

        /// <summary>
        /// A localized text describing the service status is returned. The caller specifies the preferred locales in
        /// a "LocaleIds" parameter passed to the service. The server selects the text that best matches the locale.
        /// </summary>
        ServiceLocalizedText = 0x00000002,

        /// <summary>
        /// Any additional diagnostic information is returned.
        /// </summary>
        ServiceAdditionalInfo = 0x00000004,

        /// <summary>
        /// The inner StatusCode is to be returned.
        /// </summary>
        ServiceInnerStatusCode = 0x00000008,

        /// <summary>
        /// The inner diagnostic info is to be returned.
        /// </summary>
        ServiceInnerDiagnostics = 0x00000010,

        // Operation-level masks
        // ---------------------

        /// <summary>
        /// A vendor-specific symbolic name for the status is to be returned.
        /// </summary>
        OperationSymbolicId = 0x00000020,

        /// <summary>
        /// A localized text describing the status is returned. The caller specifies the preferable locales in a
        /// "LocaleIds" parameter passed to the service. The server selects the text that best matches the locale.
        /// </summary>
        OperationLocalizedText = 0x00000040,

        /// <summary>
        /// Any additional diagnostic information is returned. What the additional information actually means, is
        /// implementation dependent.
        /// </summary>
        OperationAdditionalInfo = 0x00000080,

        /// <summary>
        /// The inner StatusCode is to be returned.
        /// </summary>
        OperationInnerStatusCode = 0x00000100,

        /// <summary>
        /// The inner diagnostic info is to be returned.
        /// </summary>
        OperationInnerDiagnostics = 0x00000200,

        // Combined masks
        // --------------

        /// <summary>
        /// Service symbolic identifier and service text are to be returned.
        /// </summary>
        ServiceSymbolicIdAndText = ServiceSymbolicId | ServiceLocalizedText,

        /// <summary>
        /// All service-related diagnostics except inner diagnostics are to be returned.
        /// </summary>
        ServiceNoInnerStatus = ServiceSymbolicId | ServiceLocalizedText | ServiceAdditionalInfo |
            ServiceInnerStatusCode,

        /// <summary>
        /// All service-related diagnostics are to be returned.
        /// </summary>
        ServiceAll = ServiceSymbolicId | ServiceLocalizedText | ServiceAdditionalInfo | ServiceInnerStatusCode |
            ServiceInnerDiagnostics,

        /// <summary>
        /// Operation symbolic identifier is to be returned.
        /// </summary>
        SymbolicId = ServiceSymbolicId | OperationSymbolicId,

        /// <summary>
        /// Localized text is to be returned.
        /// </summary>
        LocalizedText = ServiceLocalizedText | OperationLocalizedText,

        /// <summary>
        /// Operation symbolic identifier and operation text are to be returned.
        /// </summary>
        OperationSymbolicIdAndText = OperationSymbolicId | OperationLocalizedText,

        /// <summary>
        /// Symbolic IDs and localized texts are to be returned.
        /// </summary>
        SymbolicIdAndText = ServiceSymbolicId | ServiceLocalizedText | OperationSymbolicId | OperationLocalizedText,

        /// <summary>
        /// Additional information is to be returned.
        /// </summary>
        AdditionalInfo = ServiceAdditionalInfo | OperationAdditionalInfo,

        /// <summary>
        /// All operation-related diagnostics except inner status and inner diagnostics are to be returned.
        /// </summary>
        OperationNoInnerStatus = OperationSymbolicId | OperationLocalizedText | OperationAdditionalInfo,

        /// <summary>
        /// Inner status codes are to be returned.
        /// </summary>
        InnerStatusCode = ServiceInnerStatusCode | OperationInnerStatusCode,

        /// <summary>
        /// Inner diagnostics are to be returned.
        /// </summary>
        InnerDiagnostics = ServiceInnerDiagnostics | OperationInnerDiagnostics,

        /// <summary>
        /// All operation-related diagnostics are to be returned.
        /// </summary>
        OperationAll = OperationSymbolicId | OperationLocalizedText | OperationAdditionalInfo |
            OperationInnerStatusCode | OperationInnerDiagnostics,

        /// <summary>
        /// All possible diagnostics are to be returned.
        /// </summary>
        All = ServiceAll | OperationAll,
    }
}
