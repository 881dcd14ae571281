/*
 * Holds a status-code constant and an explicit, empty static constructor for the SDK-based
 * relative browse path parser; an explicit static constructor makes the type's static
 * initialization run at first use rather than at an earlier point chosen by the runtime.
 */
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;
using BriviNex.BaseLib.Contracts;

namespace BriviNex.EasyOpc.UA
//
// Parser of UA SDK relative browse paths.
//
{
    partial class UASdkRelativeBrowsePathParser : IUARelativeBrowsePathParser
    {
        private const uint SdkParseErrorStatusCode = 0x80360000;


        #region Construction
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        static UASdkRelativeBrowsePathParser()
        //
        // Static constructor.
        //
        {
        } // UASdkRelativeBrowsePathParser
        #endregion
    } // UASdkRelativeBrowsePathParser
} // BriviNex.EasyOpc.UA
