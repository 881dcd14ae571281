/*
 * Code Contracts class for _UANodeIdFormatException; DisplayString and the members mirroring
 * System.Exception, from Message to GetObjectData, are all abstract, so no conditions attach to
 * them.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.Parsing
{
    [ContractClassFor(typeof(_UANodeIdFormatException))]
    internal abstract class _UANodeIdFormatExceptionContract : _UANodeIdFormatException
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

        protected _UANodeIdFormatExceptionContract()
        {
        }

        /// <summary>
        /// The interface declares its own GetType, so this explicit implementation forwards to the
        /// object's runtime type.
        /// </summary>
        Type _UANodeIdFormatException.GetType()
        {
            return GetType();
        }
    }
}
