/*
 * Code Contracts contract class for the _UANodeId interface: its string and array getters and
 * Format promise non-null results, the OpaqueIdentifier setter and Match require a non-null
 * argument, and DisplayString stays abstract with no condition. The null and default returns only
 * let the bodies compile.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

[ContractClassFor(typeof(_UANodeId))]
internal abstract class _UANodeIdContract : _UANodeId
{
    public abstract string DisplayString { get; }

    public string ExpandedText
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }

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

    public object[] OpaqueIdentifier
    {
        get {
            ContractUtils.EnsuresNotNullResult<object[]>();
            return null; }
        set {
            ContractUtils.RequiresNotNull(value, "value"); }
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

    /// <summary>
    /// No condition is placed on defaultNamespaceUriString, so this contract allows null for it.
    /// </summary>
    public string Format(string defaultNamespaceUriString)
    {
        ContractUtils.EnsuresNotNullResult<string>();
        return null;
    }

    public bool Match(object other)
    {
        ContractUtils.RequiresNotNull(other, "other");
        return default(bool);
    }

    /// <summary>
    /// Explicit interface member answered by object.GetType, giving the runtime type to callers
    /// holding only the interface.
    /// </summary>
    Type _UANodeId.GetType()
    {
        return GetType();
    }
}

} // namespace BriviNex.EasyOpc.UA.AddressSpace
