/*
 * Code Contracts contract class for IUAQualifiedName: the ExpandedText, Name and
 * NamespaceUriString getters promise a non-null string, while IsNull stays abstract with no
 * condition. The null returns only let the bodies compile.
 */
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

using Opc.Ua;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
[ContractClassFor(typeof(IUAQualifiedName))]
internal abstract class IUAQualifiedNameContract : IUAQualifiedName
{
    public string ExpandedText
    {
        get {
            ContractUtils.EnsuresNotNullResult<string>();
            return null; }
    }

    public abstract bool IsNull { get; }

    public string Name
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
}

} // namespace BriviNex.EasyOpc.UA.AddressSpace
