/*
 * Code Contracts class for _UAIndexRangeListFormatException. Every member, including those
 * mirroring System.Exception such as Message, InnerException and GetObjectData, is declared
 * abstract, so the interface gets no conditions; only the explicit GetType has a body.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [ContractClassFor(typeof(_UAIndexRangeListFormatException))]
    internal abstract class _UAIndexRangeListFormatExceptionContract : _UAIndexRangeListFormatException
    {
        public abstract string DisplayString { get; }

        public abstract string Message { get; }
        public abstract string StackTrace { get; }
        public abstract string HelpLink { get; set; }
        public abstract string Source { get; set; }
        public abstract Exception InnerException { get; }
        public abstract MethodBase TargetSite { get; }

        public abstract Exception GetBaseException();

        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

        protected _UAIndexRangeListFormatExceptionContract()
        {
        }

        /// <summary>
        /// Explicit implementation, since the interface declares its own GetType; it returns the
        /// runtime type.
        /// </summary>
        Type _UAIndexRangeListFormatException.GetType()
        {
            return GetType();
        }
    }
}
