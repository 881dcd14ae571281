/*
 * Code Contracts contract class for _UAQualifiedName: ExpandedText, Name, NamespaceUriString and
 * Format promise non-null results, and GetType forwards to object.GetType.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

[ContractClassFor(typeof(_UAQualifiedName))]
internal abstract class _UAQualifiedNameContract : _UAQualifiedName
{
    public abstract string DisplayString { get; }

    public string ExpandedText
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
        // The setters are empty and state no precondition, so this contract does not rule out
        // assigning null; only reads are promised non-null.
        set { }
    }

    public abstract bool IsNull { get; }

    public string Name
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
        set { }
    }

    public string NamespaceUriString
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
        set { }
    }

    public string Format(string defaultNamespaceUriString)
    {
        ContractUtils.EnsuresNotNullResult<string>();
        return null;
    }

    Type _UAQualifiedName.GetType()
    {
        return GetType();
    }
}

} // namespace BriviNex.EasyOpc.UA.AddressSpace
