using System;
using System.ComponentModel;
using System.Drawing.Design;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Specifies selected diagnostics to retrieve.
    /// </summary>
    /// <seealso href="http://www.opcfoundation.org/UA/schemas/Opc.Ua.Types.xsd"/>
    [Editor("BriviNex.BaseLib.Design.FlagsEnumEditor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [Flags]
    public enum UADiagnosticsMasks
    {
        /// <remarks/>
        None = 0,
            
        /// <remarks/>
        ServiceSymbolicId = 1 << 0,

        /// <remarks/>
        ServiceLocalizedText = 1 << 1,

        /// <remarks/>
        ServiceAdditionalInfo = 1 << 2,

        /// <remarks/>
        ServiceInnerStatusCode = 1 << 3,

        /// <remarks/>
        ServiceInnerDiagnostics = 1 << 4,

        /// <remarks/>
        OperationSymbolicId = 1 << 5,

        /// <remarks/>
        OperationLocalizedText = 1 << 6,

        /// <remarks/>
        OperationAdditionalInfo = 1 << 7,

        /// <remarks/>
        OperationInnerStatusCode = 1 << 8,

        /// <remarks/>
        OperationInnerDiagnostics = 1 << 9,

        /// <remarks/>
        ServiceSymbolicIdAndText = ServiceSymbolicId | ServiceLocalizedText,

        /// <remarks/>
        ServiceNoInnerStatus = ServiceSymbolicId | ServiceLocalizedText | ServiceAdditionalInfo | ServiceInnerStatusCode,

        /// <remarks/>
        ServiceAll = ServiceSymbolicId | ServiceLocalizedText | ServiceAdditionalInfo | ServiceInnerStatusCode | ServiceInnerDiagnostics,

        /// <remarks/>
        SymbolicId = ServiceSymbolicId | OperationSymbolicId,

        /// <remarks/>
        LocalizedText = ServiceLocalizedText | OperationLocalizedText,
            
        /// <remarks/>
        OperationSymbolicIdAndText = OperationSymbolicId | OperationLocalizedText,

        /// <remarks/>
        SymbolicIdAndText = ServiceSymbolicIdAndText | OperationSymbolicIdAndText,

        /// <remarks/>
        AdditionalInfo = ServiceAdditionalInfo | OperationAdditionalInfo,

        /// <remarks/>
        OperationNoInnerStatus = OperationSymbolicId | OperationLocalizedText | OperationAdditionalInfo,

        /// <remarks/>
        InnerStatusCode = ServiceInnerStatusCode | OperationInnerStatusCode,

        /// <remarks/>
        InnerDiagnostics = ServiceInnerDiagnostics | OperationInnerDiagnostics,
            
        /// <remarks/>
        OperationAll = OperationSymbolicId | OperationLocalizedText | OperationAdditionalInfo | OperationInnerStatusCode | OperationInnerDiagnostics,
            
        /// <remarks/>
        All = ServiceAll | OperationAll,
    }
}
