using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

// ReSharper disable InconsistentNaming

namespace BriviNex.EasyOpc.UA.Toolkit
{

/// <summary>
/// Specifies a write entry.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public class UAWriteEntry
{
    /// <summary>
    /// Initializes a new instance of the <b>UAWriteEntry</b> class.
    /// </summary>
    /// <param name="nodeDescriptor">
    /// Node specifier of the node with the specific attribute.
    /// </param>
    /// <param name="attributeId">
    /// Identifies the attribute of the node.
    /// </param>
    /// <param name="indexRangeList">
    /// List of index ranges to be written, if writing array values. 
    /// </param>
    /// <param name="attributeData">
    /// Attribute data of the attribute to write.
    /// </param>
    /// <remarks>
    /// <para>
    /// If <paramref name="indexRangeList"/> is empty, this entry will address the whole attribute.
    /// </para>
    /// </remarks>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public UAWriteEntry([NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId,
        [NotNull] UAIndexRangeList indexRangeList, [NotNull] UAAttributeData attributeData)
    {
        {
            Contract.Requires<System.ArgumentNullException>(nodeDescriptor != null, "nodeDescriptor");
            // The null check comes first so this line only tests IsNull on a non-null descriptor;
            // a descriptor that exists but describes no node is rejected as ArgumentException
            // rather than ArgumentNullException.
            Contract.Requires<System.ArgumentException>(nodeDescriptor == null || !nodeDescriptor.IsNull);
            // An empty list is allowed and addresses the whole attribute; only null is rejected.
            Contract.Requires<System.ArgumentNullException>(indexRangeList != null, "indexRangeList");
            Contract.Requires<System.ArgumentNullException>(attributeData != null, "attributeData");
        }

        // The arguments are stored as passed, so later changes made through the caller's
        // references, such as to the index range list, show up in this entry.
        this.NodeDescriptor = nodeDescriptor;
        // AttributeId is not checked here; any value is stored.
        this.AttributeId = attributeId;
        this.IndexRangeList = indexRangeList;
        this.AttributeData = attributeData;
    }


    /// <summary>
    /// Gets the node descriptor.
    /// </summary>
    /// <value>
    /// The node descriptor.
    /// </value>
    [NotNull]
    public UANodeDescriptor NodeDescriptor { get; private set; }

    /// <summary>
    /// Gets the identifier of the attribute.
    /// </summary>
    /// <value>
    /// The identifier of the attribute.
    /// </value>
    public UAAttributeId AttributeId { get; private set; }


    /// <summary>
    /// Gets the list of index ranges.
    /// </summary>
    /// <value>
    /// The the list of index ranges.
    /// </value>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    [NotNull]
    public UAIndexRangeList IndexRangeList { get; private set; }


    /// <summary>
    /// Gets the attribute data.
    /// </summary>
    /// <value>
    /// The attribute data.
    /// </value>
    [NotNull]
    public UAAttributeData AttributeData { get; private set; }
}

}
