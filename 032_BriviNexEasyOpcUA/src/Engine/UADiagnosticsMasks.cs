using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region Enumeration UADiagnosticsMasks

    /// <summary>
    /// The types of vendor-specific diagnostics to be returned by the server in the responses.
    /// </summary>
    [Flags]
    #region Component Model Helpers
    [ComVisible(true), Guid("21BA6CDC-3D7E-40EB-B7DD-C5518A2EFA3A")]
    [Designable]
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
    #endregion
    #region Documentation
    [Description("The types of vendor-specific diagnostics to be returned by the server in the responses.")]
    #endregion
    public enum UADiagnosticsMasks
    {
        #region Enumeration Design Support
        #region Documentation
        /// <summary>
        /// Do not return any diagnostics.
        /// </summary>
        #endregion
        [Description("No diagnostics.")]
        #region Documentation
        None = (0),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the service diagnostics: Symbolic identifier.
        /// </summary>
        #endregion
        [Description("Service diagnostics: Symbolic identifier.")]
        #region Documentation
        ServiceSymbolicId = (1 << 0),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the service diagnostics: Localized text.
        /// </summary>
        #endregion
        [Description("Service diagnostics: Localized text.")]
        #region Documentation
        ServiceLocalizedText = (1 << 1),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the service diagnostics: Additional information.
        /// </summary>
        #endregion
        [Description("Service diagnostics: Additional information.")]
        #region Documentation
        ServiceAdditionalInfo = (1 << 2),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the service diagnostics: Inner status code.
        /// </summary>
        #endregion
        [Description("Service diagnostics: Inner status code.")]
        #region Documentation
        ServiceInnerStatusCode = (1 << 3),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the service diagnostics: Inner diagnostics.
        /// </summary>
        #endregion
        [Description("Service diagnostics: Inner diagnostics.")]
        #region Documentation
        ServiceInnerDiagnostics = (1 << 4),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the operation diagnostics: Symbolic identifier.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: Symbolic identifier.")]
        #region Documentation
        OperationSymbolicId = (1 << 5),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the operation diagnostics: Localized text.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: Localized text.")]
        #region Documentation
        OperationLocalizedText = (1 << 6),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the operation diagnostics: Additional information.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: Additional information.")]
        #region Documentation
        OperationAdditionalInfo = (1 << 7),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the operation diagnostics: Inner status code.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: Inner status code.")]
        #region Documentation
        OperationInnerStatusCode = (1 << 8),
        #endregion

        #region Documentation
        /// <summary>
        /// Request the return of the operation diagnostics: Inner diagnostics.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: Inner diagnostics.")]
        #region Documentation
        OperationInnerDiagnostics = (1 << 9),
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the symbolic id and localized text combination.
        /// </summary>
        #endregion
        [Description("Service diagnostics: Symbolic identifier and localized text.")]
        #region Documentation
        ServiceSymbolicIdAndText = ServiceSymbolicId | ServiceLocalizedText,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the symbolic id, localized text, additional info and inner status code combination.
        /// </summary>
        #endregion
        [Description("Service diagnostics: No inner status.")]
        #region Documentation
        ServiceNoInnerStatus = ServiceSymbolicId | ServiceLocalizedText | ServiceAdditionalInfo | ServiceInnerStatusCode,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the service diagnostics.
        /// </summary>
        #endregion
        [Description("Service diagnostics: All.")]
        #region Documentation
        ServiceAll = ServiceSymbolicId | ServiceLocalizedText | ServiceAdditionalInfo | ServiceInnerStatusCode | ServiceInnerDiagnostics,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the symbolic id combination.
        /// </summary>
        #endregion
        [Description("Symbolic identifier.")]
        #region Documentation
        SymbolicId = ServiceSymbolicId | OperationSymbolicId,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the localized text combination.
        /// </summary>
        #endregion
        [Description("Localized text.")]
        #region Documentation
        LocalizedText = ServiceLocalizedText | OperationLocalizedText,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the symbolic id and localized text combination.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: Symbolic identifier and localized text.")]
        #region Documentation
        OperationSymbolicIdAndText = OperationSymbolicId | OperationLocalizedText,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the symbolic id and localized text combination.
        /// </summary>
        #endregion
        [Description("Symbolic identifier and localized text.")]
        #region Documentation
        SymbolicIdAndText = ServiceSymbolicIdAndText | OperationSymbolicIdAndText,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the additional information combination.
        /// </summary>
        #endregion
        [Description("Additional information.")]
        #region Documentation
        AdditionalInfo = ServiceAdditionalInfo | OperationAdditionalInfo,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the operation diagnostics: no inner status combination.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: No inner status.")]
        #region Documentation
        OperationNoInnerStatus = OperationSymbolicId | OperationLocalizedText | OperationAdditionalInfo,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the inner status code combination.
        /// </summary>
        #endregion
        [Description("Inner status code.")]
        #region Documentation
        InnerStatusCode = ServiceInnerStatusCode | OperationInnerStatusCode,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the inner diagnostics combination.
        /// </summary>
        #endregion
        [Description("Inner diagnostics.")]
        #region Documentation
        InnerDiagnostics = ServiceInnerDiagnostics | OperationInnerDiagnostics,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the all operation diagnostics combination.
        /// </summary>
        #endregion
        [Description("Operation diagnostics: All.")]
        #region Documentation
        OperationAll = OperationSymbolicId | OperationLocalizedText | OperationAdditionalInfo | OperationInnerStatusCode | OperationInnerDiagnostics,
        #endregion

        #region Documentation
        /// <summary>
        /// Specifies the all diagnostics combination.
        /// </summary>
        #endregion
        [Description("All.")]
        #region Documentation
        All = ServiceAll | OperationAll,
        #endregion
        #endregion
    }
    #endregion
}
