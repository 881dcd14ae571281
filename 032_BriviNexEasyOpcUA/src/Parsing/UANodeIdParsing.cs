/*
 * Code Contracts contract classes for four parser interfaces. The object-typed Parse methods
 * promise a non-null result, while every TryParse stays abstract with no condition on its input or
 * out value, and the typed interfaces declare only TryParse, so their contract classes add no
 * conditions.
 */
using System;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{

#region UANodeIdParser

[ContractClassFor(typeof(_UANodeIdParser))]
internal abstract class _UANodeIdParserContract : _UANodeIdParser
{
    public abstract string DisplayString { get; }

    public abstract string DefaultNamespaceUriString { get; set; }

    /// <summary>
    /// No precondition on s, so null input is not excluded here; since the result is promised
    /// non-null, a failed parse cannot be reported by returning null.
    /// </summary>
    public UANodeId Parse(string s)
    {
        ContractUtils.EnsuresNotNullResult<UANodeId>();
        return default(UANodeId);
    }

    public abstract StringParsingError TryParse(string s, out object nodeId);

    /// <summary>
    /// Explicit interface member answered by object.GetType, as in the qualified name parser
    /// contract below.
    /// </summary>
    Type _UANodeIdParser.GetType()
    {
        return GetType();
    }
}

#endregion

#region Implementation of _UAQualifiedNameParser

[ContractClassFor(typeof(_UAQualifiedNameParser))]
internal abstract class _UAQualifiedNameParserContract : _UAQualifiedNameParser
{
    public abstract string DisplayString { get; }

    public abstract string DefaultNamespaceUriString { get; set; }

    public UAQualifiedName Parse(string expandedText)
    {
        ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
        return default(UAQualifiedName);
    }

    public abstract _StringParsingError TryParse(string s, out object qualifiedName);

    Type _UAQualifiedNameParser.GetType()
    {
        return GetType();
    }
}

#endregion

[ContractClassFor(typeof(IUAQualifiedNameParser))]
internal abstract class IUAQualifiedNameParserContract : IUAQualifiedNameParser
{
    public abstract IStringParsingError TryParse(string s, out UAQualifiedName qualifiedName);
}

[ContractClassFor(typeof(IUANodeIdParser))]
internal abstract class IUANodeIdParserContract : IUANodeIdParser
{
    public abstract IStringParsingError TryParse(string s, out UANodeId nodeId);
}

} // namespace BriviNex.EasyOpc.UA.Parsing
