using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Declares the values of the type of OPC-UA browse path element.
    /// </summary>
    /// <seealso cref="UABrowsePathElement"/>
    [ComVisible(true)]
    [Description("The type of OPC-UA browse path element.")]
    [Guid("c800a6e9-4f95-4ed4-ae0c-06765785d0c2")]
    [BriviNex.BaseLib.Annotations.Designable]
    public enum UABrowsePathElementType
    {
        /// <summary>
        /// Any hierarchical reference should be followed (OPC-UA: HierarchicalReferences).
        /// </summary>
        [Description("Any hierarchical reference should be followed ('/').")]
        AnyHierarchical = 0,

        /// <summary>
        /// Any component reference should be followed (OPC-UA: 0:References).
        /// </summary>
        [Description("Any component reference should be followed ('.').")]
        AnyComponent = 1,

        /// <summary>
        /// The forward reference identified by the browse name should be followed.
        /// </summary>
        [Description("The forward reference identified by the browse name should be followed.")]
        ForwardReference = 2,

        /// <summary>
        /// The inverse reference identified by the browse name should be followed.
        /// </summary>
        [Description("The inverse reference identified by the browse name should be followed.")]
        InverseReference = 3,
    }
}
