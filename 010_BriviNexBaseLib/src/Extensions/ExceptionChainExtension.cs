using System;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Extensions
{
    /// <summary>
    /// The chain of an exception and its inner exceptions.
    /// </summary>
    public static class ExceptionChainExtension
    {
        /// <summary>The message of the innermost exception (the base exception).</summary>
        [NotNull]
        public static string GetBaseMessage([NotNull] this Exception exception)
        {
            if (exception == null)
                throw new ArgumentNullException(nameof(exception));
            return exception.GetBaseException().Message ?? "";
        } // GetBaseMessage

        /// <summary>The count of exceptions in the chain: 1 for an exception without an inner exception.</summary>
        public static int GetDepth([NotNull] this Exception exception)
        {
            if (exception == null)
                throw new ArgumentNullException(nameof(exception));
            int depth = 0;
            for (Exception e = exception; e != null; e = e.InnerException)
                depth++;
            return depth;
        } // GetDepth
    } // ExceptionChainExtension
}
