/*
 * Code Contracts contract class for IUANodeId: each getter it implements promises a non-null
 * result, for ExpandedText, GuidIdentifierString, NamespaceUriString, OpaqueIdentifier,
 * StandardName and StringIdentifier. The null returns only let the bodies compile; the
 * postcondition calls carry the meaning.
 */
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

using Opc.Ua;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
[ContractClassFor(typeof(IUANodeId))]
internal abstract class IUANodeIdContract : IUANodeId
{
    public string ExpandedText
    {
        get {
            // The postcondition has to come before the return; a body without this call would add
            // no guarantee for implementers.
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }

    /// <summary>
    /// Value-typed and object members stay abstract and state no condition, so Identifier is not
    /// promised non-null by this contract.
    /// </summary>
    public abstract System.Guid GuidIdentifier { get; }

    public abstract object Identifier { get; }

    public abstract bool IsNull { get; }

    public abstract int NamespaceIndex { get; }

    public abstract UANodeIdType NodeIdType { get; }

    public abstract long NumericIdentifier { get; }

    public string GuidIdentifierString
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }

    public string NamespaceUriString
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }

    public byte[] OpaqueIdentifier
    {
        get {
            ContractUtils.EnsuresNotNullResult<byte[]>();
            return null; }
    }

    public string StandardName
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }

    public string StringIdentifier
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }
}

} // namespace BriviNex.EasyOpc.UA.AddressSpace
