/*
 * Adds no members; it only attaches its own type-definition id to the variable-node base.
 */
namespace BriviNex.EasyOpc.UA.Modelling
{


    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=63")]
    public class UABaseDataVariableNode<TValue, TAttribute> : UABaseVariableNode<TValue, TAttribute>
    {
    }
}
