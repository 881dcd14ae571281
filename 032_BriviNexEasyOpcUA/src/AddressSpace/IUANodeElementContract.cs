/*
 * Code Contracts class for IUANodeElement: the ContractClassFor attribute ties its member bodies
 * to that interface, so the conditions declared here apply to every implementation. Getters for
 * reference-typed members call ContractUtils.EnsuresNotNullResult for their result type. IsForward
 * and NodeClass stay abstract with no contract, since their value types cannot be null.
 */
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    [ContractClassFor(typeof(IUANodeElement))]
    abstract class IUANodeElementContract : IUANodeElement
    {
        #region IUANodeElement Members

        public UAQualifiedName BrowseName
        {
            // The default return only lets the getter compile, because the abstract class exists
            // just to hold the postcondition.
            get { ContractUtils.EnsuresNotNullResult<UAQualifiedName>(); return default(UAQualifiedName); }
        }

        public UABrowsePath BrowsePath
        {
            get { ContractUtils.EnsuresNotNullResult<UABrowsePath>(); return default(UABrowsePath); }
        }

        public UANodeId NodeId
        {
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); }
        }

        public abstract bool IsForward { get; }

        public string DisplayName
        {
            get { ContractUtils.EnsuresNotNullResult<string>(); return default(string); }
        }

        public abstract UANodeClass NodeClass { get; }

        public UANodeId ReferenceTypeId
        {
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); }
        }

        public UANodeId TypeDefinition
        {
            get { ContractUtils.EnsuresNotNullResult<UANodeId>(); return default(UANodeId); }
        }

        #endregion
    }
}
