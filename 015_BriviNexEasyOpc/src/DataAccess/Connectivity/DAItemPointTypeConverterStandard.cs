using System.ComponentModel;

namespace BriviNex.EasyOpc.DataAccess.Connectivity
{
    /// <summary>
    /// The standard type converter of the OPC-DA item point: the property grid expands the point into its descriptors.
    /// </summary>
    internal class DAItemPointTypeConverterStandard : ExpandableObjectConverter
    {
    } // DAItemPointTypeConverterStandard
}
