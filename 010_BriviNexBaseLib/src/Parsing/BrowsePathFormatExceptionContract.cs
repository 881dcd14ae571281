/*
 * Declares the Code Contracts conditions for the _BrowsePathFormatException interface. The class
 * mirrors each interface member so that ContractClassFor can attach conditions to it. The
 * Exception-style members are abstract, marked pure, and carry no conditions. FormatError carries
 * the one postcondition, and GetType is forwarded explicitly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Parsing
{
    // The BrowsePathFormatExceptionContract is a non-public class that is used to attribute interface methods, that
    // are located in the non-public _BrowsePathFormatException interface.

    /// <exclude/>
    [ContractClassFor(typeof(_BrowsePathFormatException))]
    internal abstract class BrowsePathFormatExceptionContract : _BrowsePathFormatException
    {
        protected BrowsePathFormatExceptionContract()
        {
        }

        public abstract string DisplayString
        {
            [System.Diagnostics.Contracts.Pure]
            get;
        }

        public abstract string Message
        {
            [System.Diagnostics.Contracts.Pure]
            get;
        }

        public abstract string StackTrace
        {
            [System.Diagnostics.Contracts.Pure]
            get;
        }

        public abstract string HelpLink
        {
            [System.Diagnostics.Contracts.Pure]
            get;
            set;
        }

        public abstract string Source
        {
            [System.Diagnostics.Contracts.Pure]
            get;
            set;
        }

        public abstract Exception InnerException
        {
            [System.Diagnostics.Contracts.Pure]
            get;
        }

        public abstract MethodBase TargetSite
        {
            [System.Diagnostics.Contracts.Pure]
            get;
        }

        public abstract Exception GetBaseException();
        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

        public StringParsingError FormatError
        {
            [NotNull]
            [System.Diagnostics.Contracts.Pure]
            get
            {
                // States that every implementation of FormatError must return a non-null error;
                // the ContractClassFor link applies this to the interface.
                ContractUtils.EnsuresNotNullResult<StringParsingError>();
                return default(StringParsingError);
            }
        }

        /// <summary>
        /// Calling GetType through the interface forwards to Object.GetType, so it returns the
        /// runtime type of the implementing object.
        /// </summary>
        Type _BrowsePathFormatException.GetType()
        {
            return GetType();
        }
    }
}
