using System.Runtime.CompilerServices;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// The namespace for the <strong>EasyOPC UA Extensions Component Suite</strong>.
    /// </summary>
    /// <remarks>
    /// The classes found in this namespace help when programming the OPC-UA client operation and access aspects of applications.
    /// </remarks>
    [CompilerGenerated]
    class NamespaceDoc
    {
    }
}
