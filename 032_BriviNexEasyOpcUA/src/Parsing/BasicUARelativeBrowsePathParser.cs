/*
 * Declares a serializable, security-safe-critical type implementing IUARelativeBrowsePathParser,
 * with a public parameterless constructor and a private status-code constant.
 */
using System;
using System.Diagnostics.Contracts;
using System.Security;
using Opc.Ua;
using BriviNex.BaseLib.StringParsing;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [Serializable]
    [SecuritySafeCritical]
    internal class BasicUARelativeBrowsePathParser : IUARelativeBrowsePathParser
    {
        /// <summary>
        /// An explicit static constructor, even an empty one, keeps the type from being marked
        /// beforefieldinit, so type initialization runs at first use.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static BasicUARelativeBrowsePathParser()
        {
        }

        #region Construction

        public BasicUARelativeBrowsePathParser()
        {
        }

        #endregion

        #region Constants

        private const uint SdkParseErrorStatusCode = 0x80360000;

        #endregion
    }
}
