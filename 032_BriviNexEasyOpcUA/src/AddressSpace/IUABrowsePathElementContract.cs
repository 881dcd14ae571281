/*
 * Declares the Code Contracts specification for the IUABrowsePathElement interface. The abstract
 * class stands in for the interface so that the contract tools can attach conditions to its
 * members. Only ReferenceTypeId and TargetName carry conditions, and each promises a non-null
 * result; all other members are abstract and add nothing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;

using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.DataAccess;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
#pragma warning disable 1591

    /// <summary>
    /// Contract for <see cref="IUABrowsePathElement"/>.
    /// </summary>
    [ContractClassFor(typeof(IUABrowsePathElement))]
    internal abstract class IUABrowsePathElementContract : IUABrowsePathElement
    {
        public abstract UABrowsePathElementType ElementType { get; }

        public abstract bool IncludeSubtypes { get; }

        public abstract bool IsConfigured { get; }

        public abstract bool IsNull { get; }

        public abstract bool ReferenceIsInverse { get; }

        public abstract bool ReferenceTypeImplied { get; }

        public UANodeId ReferenceTypeId
        {
            get
            {
                // Promises callers that every implementation returns a non-null reference type ID;
                // the value returned here only satisfies the compiler.
                ContractUtils.EnsuresNotNullResult<UANodeId>();
                return default;

                // This is a stub for contract validation
            }
        }

        public UAQualifiedName TargetName
        {
            get
            {
                // Gives the target name the same non-null postcondition as the reference type ID.
                ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
                return default;

                // This is a stub for contract validation
            }
        }
    }

#pragma warning restore 1591
}
