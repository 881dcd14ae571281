using System.ComponentModel;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// OPC-UA node element.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IUANodeElement
    {
        /// <summary>
        /// Type Id of the type of this node.
        /// </summary>
        [DefaultValue(typeof(UANodeId), "")]
        [Description("Type Id of the type of this node.")]
        [NotNull]
        UANodeId TypeDefinition { get; }
        /// <summary>
        /// Node Id of this node.
        /// </summary>
        [DefaultValue(typeof(UANodeId), "")]
        [Description("Node Id of this node.")]
        [NotNull]
        UANodeId NodeId { get; }
        /// <summary>
        /// The display name of the node (this string is localized and intended to be human readable).
        /// </summary>
        [DefaultValue("")]
        [Description("The display name of the node (this string is localized and intended to be human readable).")]
        [NotNull]
        string DisplayName { get; }
        /// <summary>
        /// Browse name of the node (this string is intended for programmatic use).
        /// </summary>
        [DefaultValue(typeof(UAQualifiedName), "")]
        [Description("Browse name of the node (this string is intended for programmatic use).")]
        [NotNull]
        UAQualifiedName BrowseName { get; }
        /// <summary>
        /// The class of the node.
        /// </summary>
        [DefaultValue(UANodeClass.None)]
        [Description("The class of the node.")]
        UANodeClass NodeClass { get; }
        /// <summary>
        /// Specifies the browse path for the OPC-UA node.
        /// </summary>
        [Description("Specifies the browse path for the OPC-UA node.")]
        [DefaultValue(typeof(UABrowsePath), "")]
        [NotNull]
        UABrowsePath BrowsePath { get; }
        /// <summary>
        /// The node has been reached by following a forward reference.
        /// </summary>
        [DefaultValue(false)]
        [Category("Classification")]
        [Description("The node has been reached by following a forward reference.")]
        bool IsForward { get; }
        /// <summary>
        /// Type Id of the reference that was used to reach the node.
        /// </summary>
        [DefaultValue(typeof(UANodeId), "")]
        [Description("Type Id of the reference that was used to reach the node.")]
        [NotNull]
        UANodeId ReferenceTypeId { get; }
    }

    /// <summary>
    /// OPC-UA browse path element.
    /// </summary>
    [ComVisible(false)]
    public interface IUABrowsePathElement
    {
        /// <summary>
        /// The type of reference to follow.
        /// </summary>
        [Category("General")]
        [NotNull]
        [Description("The type of reference to follow.")]
        UANodeId ReferenceTypeId { get; }
        /// <summary>
        /// Determines whether the reference type is implied in this browse path element.
        /// </summary>
        [Description("Determines whether the reference type is implied in this browse path element.")]
        bool ReferenceTypeImplied { get; }
        /// <summary>
        /// Determines whether this browse path element should follow an inverse reference.
        /// </summary>
        [Description("Determines whether this browse path element should follow an inverse reference.")]
        bool ReferenceIsInverse { get; }
        /// <summary>
        /// Determines whether subtypes of the specified reference type should be followed.
        /// </summary>
        [Category("General")]
        [Description("Determines whether subtypes of the specified reference type should be followed.")]
        bool IncludeSubtypes { get; }
        /// <summary>
        /// The type of this OPC-UA browse path element.
        /// </summary>
        [Category("General")]
        [Description("The type of this OPC-UA browse path element.")]
        UABrowsePathElementType ElementType { get; }
        /// <summary>
        /// The browse name of the target node.
        /// </summary>
        [Category("General")]
        [NotNull]
        [Description("The browse name of the target node.")]
        UAQualifiedName TargetName { get; }
        /// <summary>
        /// Determines whether this browse path element object is configured.
        /// </summary>
        [Category("Classification")]
        [Description("Determines whether this browse path element object is configured.")]
        bool IsConfigured { get; }
        /// <summary>
        /// Determines whether this browse path element object is null.
        /// </summary>
        [Browsable(false)]
        [Category("Classification")]
        [Description("Determines whether this browse path element object is null.")]
        bool IsNull { get; }
    }
}
