namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// OPC-UA node of the [PropertyType] TypeDefinition node class.
    /// </summary>
    [UATypeDefinitionIdAttribute("nsu=http://opcfoundation.org/UA/;i=68")]
    public class UAPropertyNode<TValue, TAttribute> : UABaseVariableNode<TValue, TAttribute>
    {
    }
}
