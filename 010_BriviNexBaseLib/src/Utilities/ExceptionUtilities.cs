using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Utilities
{
    /// <summary>
    /// Helpers for lists of exceptions gathered while processing several items.
    /// </summary>
    [CLSCompliant(true)]
    public static class ExceptionUtilities
    {
        /// <summary>
        /// Returns null for no exceptions, the exception itself for one, and an <see cref="AggregateException"/> for more.
        /// </summary>
        [CanBeNull]
        public static Exception SingleOrAggregate([CanBeNull] IList<Exception> exceptionList)
        {
            if (exceptionList == null || exceptionList.Count == 0)
                return null;
            if (exceptionList.Count == 1)
                return exceptionList[0];
            return new AggregateException(exceptionList);
        }

        /// <summary>
        /// Throws the exception made by <see cref="SingleOrAggregate"/>, if there is one.
        /// </summary>
        public static void CheckExceptions([CanBeNull] IList<Exception> exceptionList)
        {
            Exception exception = SingleOrAggregate(exceptionList);
            if (exception != null)
                throw exception;
        }
    } // ExceptionUtilities
}
