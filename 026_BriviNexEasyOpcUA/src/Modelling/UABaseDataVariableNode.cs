using System;
using System.Diagnostics.CodeAnalysis;

using BriviNex.EasyOpc.UA.Modelling;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// UABaseDataVariableNode
    /// OPC-UA BaseDataVariable node class (generated).
    /// </summary>
    /// <typeparam name="TValue">The type parameter describing the .NET Type of the value of the node.</typeparam>
    /// <typeparam name="TAttribute">The type parameter describing the type of the Value attribute of the node.</typeparam>
    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=63")]
    public class UABaseDataVariableNode<TValue, TAttribute> : UABaseVariableNode<TValue, TAttribute>
    {
    }
}
