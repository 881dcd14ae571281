using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Throws the standard argument exceptions for the parameter checks of this assembly.
    /// </summary>
    [ComVisible(false)]
    internal static class ExceptionHelper
    {
        [ContractAnnotation("=> halt")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        public static void ThrowArgumentNull([NotNull, InvokerParameterName] string paramName)
        {
            throw new ArgumentNullException(paramName);
        }

        [ContractAnnotation("=> halt")]
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        public static void ThrowArgumentOutOfRange([NotNull, InvokerParameterName] string paramName)
        {
            throw new ArgumentOutOfRangeException(paramName);
        }
    } // ExceptionHelper
}
