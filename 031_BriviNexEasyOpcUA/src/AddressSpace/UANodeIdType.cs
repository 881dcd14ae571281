using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Specifies the type of the node Id.
    /// </summary>
    /// <seealso cref="UANodeId"/>
    [ComVisible(true)]
    [Description("Selects the type of the node Id.")]
    [Guid("bc71cd53-b301-410a-921a-a570144aeb89")]
    [BriviNex.BaseLib.Annotations.Designable]
    public enum UANodeIdType
    {
        /// <summary>
        /// No type.
        /// </summary>
        [Description("No type.")]
        None = 0,

        /// <summary>
        /// Numeric value.
        /// </summary>
        [Description("Numeric value.")]
        Numeric = 1,

        /// <summary>
        /// String value.
        /// </summary>
        [Description("String value.")]
        String = 2,

        /// <summary>
        /// Globally Unique Identifier.
        /// </summary>
        [Description("Globally Unique Identifier.")]
        Guid = 3,

        /// <summary>
        /// Namespace specific format.
        /// </summary>
        [Description("Namespace specific format.")]
        Opaque = 4,
    }
}
