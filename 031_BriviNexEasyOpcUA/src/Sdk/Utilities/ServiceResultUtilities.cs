using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;

using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.ShimLib;

namespace BriviNex.EasyOpc.UA.Sdk.Utilities
{
    /// <summary>
    /// Provides utilities for <see cref="ServiceResult"/>.
    /// </summary>
    [SecurityCritical]
    static class ServiceResultUtilities
    {
        /// <summary>
        /// Create a <see cref="ServiceResult" />.
        /// </summary>
        /// <param name="exception">The exession from which to create it.</param>
        /// <returns>The created <see cref="ServiceResult"/>.</returns>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [JetBrains.Annotations.NotNull]
        public static ServiceResult CreateFrom([JetBrains.Annotations.NotNull] Exception exception)
        {
            // The message of the outer exception becomes the text, and the inner exception is kept
            // as the cause, which may be null. The status is always the generic Bad code.
            return new ServiceResult(exception.InnerException, StatusCodes.Bad, null, null, exception.Message);
        }
    }
}
