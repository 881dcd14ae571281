using BriviNex.BaseLib.Annotations;
using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// An element representing an OPC-UA node of type PropertyNode.
    /// </summary>
    /// <typeparam name="TValue">Underlying type for the value.</typeparam>
    /// <typeparam name="TAttribute">Type representing the attributes of the node. Typically an enum.</typeparam>
    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=68")]
    public class UAPropertyNode<TValue, TAttribute> : UABaseVariableNode<TValue, TAttribute>
    {
    }
}
